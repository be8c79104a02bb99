namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tve_1487 {
            get {
                return ResourceManager.GetString("_tve_1487", resourceCulture);
            }
        }
        
        public static string _tve_1488 {
            get {
                return ResourceManager.GetString("_tve_1488", resourceCulture);
            }
        }
        
        public static string _tve_149 {
            get {
                return ResourceManager.GetString("_tve_149", resourceCulture);
            }
        }
        
        public static string _tve_15 {
            get {
                return ResourceManager.GetString("_tve_15", resourceCulture);
            }
        }
        
        public static string _tve_150 {
            get {
                return ResourceManager.GetString("_tve_150", resourceCulture);
            }
        }
        
        public static string _tve_151 {
            get {
                return ResourceManager.GetString("_tve_151", resourceCulture);
            }
        }
        
        public static string _tve_152 {
            get {
                return ResourceManager.GetString("_tve_152", resourceCulture);
            }
        }
        
        public static string _tve_153 {
            get {
                return ResourceManager.GetString("_tve_153", resourceCulture);
            }
        }
        
        public static string _tve_1534 {
            get {
                return ResourceManager.GetString("_tve_1534", resourceCulture);
            }
        }
        
        public static string _tve_1535 {
            get {
                return ResourceManager.GetString("_tve_1535", resourceCulture);
            }
        }
        
        public static string _tve_1536 {
            get {
                return ResourceManager.GetString("_tve_1536", resourceCulture);
            }
        }
        
        public static string _tve_1537 {
            get {
                return ResourceManager.GetString("_tve_1537", resourceCulture);
            }
        }
        
        public static string _tve_1538 {
            get {
                return ResourceManager.GetString("_tve_1538", resourceCulture);
            }
        }
        
        public static string _tve_1539 {
            get {
                return ResourceManager.GetString("_tve_1539", resourceCulture);
            }
        }
        
        public static string _tve_154 {
            get {
                return ResourceManager.GetString("_tve_154", resourceCulture);
            }
        }
        
        public static string _tve_1540 {
            get {
                return ResourceManager.GetString("_tve_1540", resourceCulture);
            }
        }
        
        public static string _tve_1541 {
            get {
                return ResourceManager.GetString("_tve_1541", resourceCulture);
            }
        }
        
        public static string _tve_1542 {
            get {
                return ResourceManager.GetString("_tve_1542", resourceCulture);
            }
        }
        
        public static string _tve_1543 {
            get {
                return ResourceManager.GetString("_tve_1543", resourceCulture);
            }
        }
        
        public static string _tve_1544 {
            get {
                return ResourceManager.GetString("_tve_1544", resourceCulture);
            }
        }
        
        public static string _tve_1545 {
            get {
                return ResourceManager.GetString("_tve_1545", resourceCulture);
            }
        }
        
        public static string _tve_1546 {
            get {
                return ResourceManager.GetString("_tve_1546", resourceCulture);
            }
        }
        
        public static string _tve_1547 {
            get {
                return ResourceManager.GetString("_tve_1547", resourceCulture);
            }
        }
        
        public static string _tve_1548 {
            get {
                return ResourceManager.GetString("_tve_1548", resourceCulture);
            }
        }
        
        public static string _tve_1549 {
            get {
                return ResourceManager.GetString("_tve_1549", resourceCulture);
            }
        }
        
        public static string _tve_155 {
            get {
                return ResourceManager.GetString("_tve_155", resourceCulture);
            }
        }
        
        public static string _tve_1550 {
            get {
                return ResourceManager.GetString("_tve_1550", resourceCulture);
            }
        }
        
        public static string _tve_1551 {
            get {
                return ResourceManager.GetString("_tve_1551", resourceCulture);
            }
        }
        
        public static string _tve_1552 {
            get {
                return ResourceManager.GetString("_tve_1552", resourceCulture);
            }
        }
        
        public static string _tve_1553 {
            get {
                return ResourceManager.GetString("_tve_1553", resourceCulture);
            }
        }
        
        public static string _tve_1554 {
            get {
                return ResourceManager.GetString("_tve_1554", resourceCulture);
            }
        }
        
        public static string _tve_1555 {
            get {
                return ResourceManager.GetString("_tve_1555", resourceCulture);
            }
        }
        
        public static string _tve_1556 {
            get {
                return ResourceManager.GetString("_tve_1556", resourceCulture);
            }
        }
        
        public static string _tve_1557 {
            get {
                return ResourceManager.GetString("_tve_1557", resourceCulture);
            }
        }
        
        public static string _tve_1558 {
            get {
                return ResourceManager.GetString("_tve_1558", resourceCulture);
            }
        }
        
        public static string _tve_1559 {
            get {
                return ResourceManager.GetString("_tve_1559", resourceCulture);
            }
        }
        
        public static string _tve_156 {
            get {
                return ResourceManager.GetString("_tve_156", resourceCulture);
            }
        }
        
        public static string _tve_1560 {
            get {
                return ResourceManager.GetString("_tve_1560", resourceCulture);
            }
        }
        
        public static string _tve_1561 {
            get {
                return ResourceManager.GetString("_tve_1561", resourceCulture);
            }
        }
        
        public static string _tve_1562 {
            get {
                return ResourceManager.GetString("_tve_1562", resourceCulture);
            }
        }
        
        public static string _tve_1564 {
            get {
                return ResourceManager.GetString("_tve_1564", resourceCulture);
            }
        }
        
        public static string _tve_1565 {
            get {
                return ResourceManager.GetString("_tve_1565", resourceCulture);
            }
        }
        
        public static string _tve_1566 {
            get {
                return ResourceManager.GetString("_tve_1566", resourceCulture);
            }
        }
        
        public static string _tve_1567 {
            get {
                return ResourceManager.GetString("_tve_1567", resourceCulture);
            }
        }
        
        public static string _tve_1568 {
            get {
                return ResourceManager.GetString("_tve_1568", resourceCulture);
            }
        }
        
        public static string _tve_1569 {
            get {
                return ResourceManager.GetString("_tve_1569", resourceCulture);
            }
        }
        
        public static string _tve_1570 {
            get {
                return ResourceManager.GetString("_tve_1570", resourceCulture);
            }
        }
        
        public static string _tve_1576 {
            get {
                return ResourceManager.GetString("_tve_1576", resourceCulture);
            }
        }
        
        public static string _tve_1577 {
            get {
                return ResourceManager.GetString("_tve_1577", resourceCulture);
            }
        }
        
        public static string _tve_1578 {
            get {
                return ResourceManager.GetString("_tve_1578", resourceCulture);
            }
        }
        
        public static string _tve_1579 {
            get {
                return ResourceManager.GetString("_tve_1579", resourceCulture);
            }
        }
        
        public static string _tve_1580 {
            get {
                return ResourceManager.GetString("_tve_1580", resourceCulture);
            }
        }
        
        public static string _tve_1581 {
            get {
                return ResourceManager.GetString("_tve_1581", resourceCulture);
            }
        }
        
        public static string _tve_1582 {
            get {
                return ResourceManager.GetString("_tve_1582", resourceCulture);
            }
        }
        
        public static string _tve_1588 {
            get {
                return ResourceManager.GetString("_tve_1588", resourceCulture);
            }
        }
        
        public static string _tve_1589 {
            get {
                return ResourceManager.GetString("_tve_1589", resourceCulture);
            }
        }
        
        public static string _tve_159 {
            get {
                return ResourceManager.GetString("_tve_159", resourceCulture);
            }
        }
        
        public static string _tve_1590 {
            get {
                return ResourceManager.GetString("_tve_1590", resourceCulture);
            }
        }
        
        public static string _tve_1591 {
            get {
                return ResourceManager.GetString("_tve_1591", resourceCulture);
            }
        }
        
        public static string _tve_1592 {
            get {
                return ResourceManager.GetString("_tve_1592", resourceCulture);
            }
        }
        
        public static string _tve_1593 {
            get {
                return ResourceManager.GetString("_tve_1593", resourceCulture);
            }
        }
        
        public static string _tve_1594 {
            get {
                return ResourceManager.GetString("_tve_1594", resourceCulture);
            }
        }
        
        public static string _tve_1595 {
            get {
                return ResourceManager.GetString("_tve_1595", resourceCulture);
            }
        }
        
        public static string _tve_1596 {
            get {
                return ResourceManager.GetString("_tve_1596", resourceCulture);
            }
        }
        
        public static string _tve_1597 {
            get {
                return ResourceManager.GetString("_tve_1597", resourceCulture);
            }
        }
        
        public static string _tve_1598 {
            get {
                return ResourceManager.GetString("_tve_1598", resourceCulture);
            }
        }
        
        public static string _tve_1599 {
            get {
                return ResourceManager.GetString("_tve_1599", resourceCulture);
            }
        }
        
        public static string _tve_16 {
            get {
                return ResourceManager.GetString("_tve_16", resourceCulture);
            }
        }
        
        public static string _tve_1602 {
            get {
                return ResourceManager.GetString("_tve_1602", resourceCulture);
            }
        }
        
        public static string _tve_1603 {
            get {
                return ResourceManager.GetString("_tve_1603", resourceCulture);
            }
        }
        
        public static string _tve_1604 {
            get {
                return ResourceManager.GetString("_tve_1604", resourceCulture);
            }
        }
        
        public static string _tve_1605 {
            get {
                return ResourceManager.GetString("_tve_1605", resourceCulture);
            }
        }
        
        public static string _tve_1606 {
            get {
                return ResourceManager.GetString("_tve_1606", resourceCulture);
            }
        }
        
        public static string _tve_1607 {
            get {
                return ResourceManager.GetString("_tve_1607", resourceCulture);
            }
        }
        
        public static string _tve_1608 {
            get {
                return ResourceManager.GetString("_tve_1608", resourceCulture);
            }
        }
        
        public static string _tve_1609 {
            get {
                return ResourceManager.GetString("_tve_1609", resourceCulture);
            }
        }
        
        public static string _tve_161 {
            get {
                return ResourceManager.GetString("_tve_161", resourceCulture);
            }
        }
        
        public static string _tve_1610 {
            get {
                return ResourceManager.GetString("_tve_1610", resourceCulture);
            }
        }
        
        public static string _tve_1611 {
            get {
                return ResourceManager.GetString("_tve_1611", resourceCulture);
            }
        }
        
        public static string _tve_1612 {
            get {
                return ResourceManager.GetString("_tve_1612", resourceCulture);
            }
        }
        
        public static string _tve_1613 {
            get {
                return ResourceManager.GetString("_tve_1613", resourceCulture);
            }
        }
        
        public static string _tve_1614 {
            get {
                return ResourceManager.GetString("_tve_1614", resourceCulture);
            }
        }
        
        public static string _tve_1615 {
            get {
                return ResourceManager.GetString("_tve_1615", resourceCulture);
            }
        }
        
        public static string _tve_1616 {
            get {
                return ResourceManager.GetString("_tve_1616", resourceCulture);
            }
        }
        
        public static string _tve_1617 {
            get {
                return ResourceManager.GetString("_tve_1617", resourceCulture);
            }
        }
        
        public static string _tve_1618 {
            get {
                return ResourceManager.GetString("_tve_1618", resourceCulture);
            }
        }
        
        public static string _tve_1619 {
            get {
                return ResourceManager.GetString("_tve_1619", resourceCulture);
            }
        }
        
        public static string _tve_1620 {
            get {
                return ResourceManager.GetString("_tve_1620", resourceCulture);
            }
        }
        
        public static string _tve_1621 {
            get {
                return ResourceManager.GetString("_tve_1621", resourceCulture);
            }
        }
        
        public static string _tve_1622 {
            get {
                return ResourceManager.GetString("_tve_1622", resourceCulture);
            }
        }
        
        public static string _tve_1623 {
            get {
                return ResourceManager.GetString("_tve_1623", resourceCulture);
            }
        }
        
        public static string _tve_1624 {
            get {
                return ResourceManager.GetString("_tve_1624", resourceCulture);
            }
        }
        
        public static string _tve_1625 {
            get {
                return ResourceManager.GetString("_tve_1625", resourceCulture);
            }
        }
        
        public static string _tve_1626 {
            get {
                return ResourceManager.GetString("_tve_1626", resourceCulture);
            }
        }
        
        public static string _tve_1627 {
            get {
                return ResourceManager.GetString("_tve_1627", resourceCulture);
            }
        }
        
        public static string _tve_1628 {
            get {
                return ResourceManager.GetString("_tve_1628", resourceCulture);
            }
        }
        
        public static string _tve_1629 {
            get {
                return ResourceManager.GetString("_tve_1629", resourceCulture);
            }
        }
        
        public static string _tve_1631 {
            get {
                return ResourceManager.GetString("_tve_1631", resourceCulture);
            }
        }
        
        public static string _tve_1632 {
            get {
                return ResourceManager.GetString("_tve_1632", resourceCulture);
            }
        }
        
        public static string _tve_1634 {
            get {
                return ResourceManager.GetString("_tve_1634", resourceCulture);
            }
        }
        
        public static string _tve_1635 {
            get {
                return ResourceManager.GetString("_tve_1635", resourceCulture);
            }
        }
        
        public static string _tve_1636 {
            get {
                return ResourceManager.GetString("_tve_1636", resourceCulture);
            }
        }
        
        public static string _tve_1637 {
            get {
                return ResourceManager.GetString("_tve_1637", resourceCulture);
            }
        }
        
        public static string _tve_1638 {
            get {
                return ResourceManager.GetString("_tve_1638", resourceCulture);
            }
        }
        
        public static string _tve_1639 {
            get {
                return ResourceManager.GetString("_tve_1639", resourceCulture);
            }
        }
        
        public static string _tve_1640 {
            get {
                return ResourceManager.GetString("_tve_1640", resourceCulture);
            }
        }
        
        public static string _tve_1642 {
            get {
                return ResourceManager.GetString("_tve_1642", resourceCulture);
            }
        }
        
        public static string _tve_1643 {
            get {
                return ResourceManager.GetString("_tve_1643", resourceCulture);
            }
        }
        
        public static string _tve_1644 {
            get {
                return ResourceManager.GetString("_tve_1644", resourceCulture);
            }
        }
        
        public static string _tve_1645 {
            get {
                return ResourceManager.GetString("_tve_1645", resourceCulture);
            }
        }
        
        public static string _tve_1647 {
            get {
                return ResourceManager.GetString("_tve_1647", resourceCulture);
            }
        }
        
        public static string _tve_1648 {
            get {
                return ResourceManager.GetString("_tve_1648", resourceCulture);
            }
        }
        
        public static string _tve_1649 {
            get {
                return ResourceManager.GetString("_tve_1649", resourceCulture);
            }
        }
        
        public static string _tve_1650 {
            get {
                return ResourceManager.GetString("_tve_1650", resourceCulture);
            }
        }
        
        public static string _tve_1651 {
            get {
                return ResourceManager.GetString("_tve_1651", resourceCulture);
            }
        }
        
        public static string _tve_1653 {
            get {
                return ResourceManager.GetString("_tve_1653", resourceCulture);
            }
        }
        
        public static string _tve_1654 {
            get {
                return ResourceManager.GetString("_tve_1654", resourceCulture);
            }
        }
        
        public static string _tve_1655 {
            get {
                return ResourceManager.GetString("_tve_1655", resourceCulture);
            }
        }
        
        public static string _tve_1656 {
            get {
                return ResourceManager.GetString("_tve_1656", resourceCulture);
            }
        }
        
        public static string _tve_1657 {
            get {
                return ResourceManager.GetString("_tve_1657", resourceCulture);
            }
        }
        
        public static string _tve_1658 {
            get {
                return ResourceManager.GetString("_tve_1658", resourceCulture);
            }
        }
        
        public static string _tve_1659 {
            get {
                return ResourceManager.GetString("_tve_1659", resourceCulture);
            }
        }
        
        public static string _tve_166 {
            get {
                return ResourceManager.GetString("_tve_166", resourceCulture);
            }
        }
        
        public static string _tve_1660 {
            get {
                return ResourceManager.GetString("_tve_1660", resourceCulture);
            }
        }
        
        public static string _tve_1661 {
            get {
                return ResourceManager.GetString("_tve_1661", resourceCulture);
            }
        }
        
        public static string _tve_1662 {
            get {
                return ResourceManager.GetString("_tve_1662", resourceCulture);
            }
        }
        
        public static string _tve_1663 {
            get {
                return ResourceManager.GetString("_tve_1663", resourceCulture);
            }
        }
        
        public static string _tve_1664 {
            get {
                return ResourceManager.GetString("_tve_1664", resourceCulture);
            }
        }
        
        public static string _tve_1665 {
            get {
                return ResourceManager.GetString("_tve_1665", resourceCulture);
            }
        }
        
        public static string _tve_1666 {
            get {
                return ResourceManager.GetString("_tve_1666", resourceCulture);
            }
        }
        
        public static string _tve_1667 {
            get {
                return ResourceManager.GetString("_tve_1667", resourceCulture);
            }
        }
        
        public static string _tve_1668 {
            get {
                return ResourceManager.GetString("_tve_1668", resourceCulture);
            }
        }
        
        public static string _tve_1669 {
            get {
                return ResourceManager.GetString("_tve_1669", resourceCulture);
            }
        }
        
        public static string _tve_167 {
            get {
                return ResourceManager.GetString("_tve_167", resourceCulture);
            }
        }
        
        public static string _tve_1670 {
            get {
                return ResourceManager.GetString("_tve_1670", resourceCulture);
            }
        }
        
        public static string _tve_1671 {
            get {
                return ResourceManager.GetString("_tve_1671", resourceCulture);
            }
        }
        
        public static string _tve_1672 {
            get {
                return ResourceManager.GetString("_tve_1672", resourceCulture);
            }
        }
        
        public static string _tve_1673 {
            get {
                return ResourceManager.GetString("_tve_1673", resourceCulture);
            }
        }
        
        public static string _tve_1674 {
            get {
                return ResourceManager.GetString("_tve_1674", resourceCulture);
            }
        }
        
        public static string _tve_1675 {
            get {
                return ResourceManager.GetString("_tve_1675", resourceCulture);
            }
        }
        
        public static string _tve_1676 {
            get {
                return ResourceManager.GetString("_tve_1676", resourceCulture);
            }
        }
        
        public static string _tve_1677 {
            get {
                return ResourceManager.GetString("_tve_1677", resourceCulture);
            }
        }
        
        public static string _tve_1678 {
            get {
                return ResourceManager.GetString("_tve_1678", resourceCulture);
            }
        }
        
        public static string _tve_1679 {
            get {
                return ResourceManager.GetString("_tve_1679", resourceCulture);
            }
        }
        
        public static string _tve_168 {
            get {
                return ResourceManager.GetString("_tve_168", resourceCulture);
            }
        }
        
        public static string _tve_1680 {
            get {
                return ResourceManager.GetString("_tve_1680", resourceCulture);
            }
        }
        
        public static string _tve_1681 {
            get {
                return ResourceManager.GetString("_tve_1681", resourceCulture);
            }
        }
        
        public static string _tve_1683 {
            get {
                return ResourceManager.GetString("_tve_1683", resourceCulture);
            }
        }
        
        public static string _tve_1684 {
            get {
                return ResourceManager.GetString("_tve_1684", resourceCulture);
            }
        }
        
        public static string _tve_1685 {
            get {
                return ResourceManager.GetString("_tve_1685", resourceCulture);
            }
        }
        
        public static string _tve_1687 {
            get {
                return ResourceManager.GetString("_tve_1687", resourceCulture);
            }
        }
        
        public static string _tve_1688 {
            get {
                return ResourceManager.GetString("_tve_1688", resourceCulture);
            }
        }
        
        public static string _tve_1689 {
            get {
                return ResourceManager.GetString("_tve_1689", resourceCulture);
            }
        }
        
        public static string _tve_169 {
            get {
                return ResourceManager.GetString("_tve_169", resourceCulture);
            }
        }
        
        public static string _tve_1690 {
            get {
                return ResourceManager.GetString("_tve_1690", resourceCulture);
            }
        }
        
        public static string _tve_1691 {
            get {
                return ResourceManager.GetString("_tve_1691", resourceCulture);
            }
        }
        
        public static string _tve_1692 {
            get {
                return ResourceManager.GetString("_tve_1692", resourceCulture);
            }
        }
        
        public static string _tve_1693 {
            get {
                return ResourceManager.GetString("_tve_1693", resourceCulture);
            }
        }
        
        public static string _tve_1694 {
            get {
                return ResourceManager.GetString("_tve_1694", resourceCulture);
            }
        }
        
        public static string _tve_1695 {
            get {
                return ResourceManager.GetString("_tve_1695", resourceCulture);
            }
        }
        
        public static string _tve_1696 {
            get {
                return ResourceManager.GetString("_tve_1696", resourceCulture);
            }
        }
        
        public static string _tve_1697 {
            get {
                return ResourceManager.GetString("_tve_1697", resourceCulture);
            }
        }
        
        public static string _tve_1698 {
            get {
                return ResourceManager.GetString("_tve_1698", resourceCulture);
            }
        }
        
        public static string _tve_1699 {
            get {
                return ResourceManager.GetString("_tve_1699", resourceCulture);
            }
        }
        
        public static string _tve_17 {
            get {
                return ResourceManager.GetString("_tve_17", resourceCulture);
            }
        }
        
        public static string _tve_1701 {
            get {
                return ResourceManager.GetString("_tve_1701", resourceCulture);
            }
        }
        
        public static string _tve_1702 {
            get {
                return ResourceManager.GetString("_tve_1702", resourceCulture);
            }
        }
        
        public static string _tve_1703 {
            get {
                return ResourceManager.GetString("_tve_1703", resourceCulture);
            }
        }
        
        public static string _tve_1704 {
            get {
                return ResourceManager.GetString("_tve_1704", resourceCulture);
            }
        }
        
        public static string _tve_1707 {
            get {
                return ResourceManager.GetString("_tve_1707", resourceCulture);
            }
        }
        
        public static string _tve_1708 {
            get {
                return ResourceManager.GetString("_tve_1708", resourceCulture);
            }
        }
        
        public static string _tve_171 {
            get {
                return ResourceManager.GetString("_tve_171", resourceCulture);
            }
        }
        
        public static string _tve_1713 {
            get {
                return ResourceManager.GetString("_tve_1713", resourceCulture);
            }
        }
        
        public static string _tve_1714 {
            get {
                return ResourceManager.GetString("_tve_1714", resourceCulture);
            }
        }
        
        public static string _tve_1715 {
            get {
                return ResourceManager.GetString("_tve_1715", resourceCulture);
            }
        }
        
        public static string _tve_1716 {
            get {
                return ResourceManager.GetString("_tve_1716", resourceCulture);
            }
        }
        
        public static string _tve_1717 {
            get {
                return ResourceManager.GetString("_tve_1717", resourceCulture);
            }
        }
        
        public static string _tve_1718 {
            get {
                return ResourceManager.GetString("_tve_1718", resourceCulture);
            }
        }
        
        public static string _tve_1719 {
            get {
                return ResourceManager.GetString("_tve_1719", resourceCulture);
            }
        }
        
        public static string _tve_172 {
            get {
                return ResourceManager.GetString("_tve_172", resourceCulture);
            }
        }
        
        public static string _tve_1720 {
            get {
                return ResourceManager.GetString("_tve_1720", resourceCulture);
            }
        }
        
        public static string _tve_1721 {
            get {
                return ResourceManager.GetString("_tve_1721", resourceCulture);
            }
        }
        
        public static string _tve_1722 {
            get {
                return ResourceManager.GetString("_tve_1722", resourceCulture);
            }
        }
        
        public static string _tve_1723 {
            get {
                return ResourceManager.GetString("_tve_1723", resourceCulture);
            }
        }
        
        public static string _tve_1724 {
            get {
                return ResourceManager.GetString("_tve_1724", resourceCulture);
            }
        }
        
        public static string _tve_1725 {
            get {
                return ResourceManager.GetString("_tve_1725", resourceCulture);
            }
        }
        
        public static string _tve_1726 {
            get {
                return ResourceManager.GetString("_tve_1726", resourceCulture);
            }
        }
        
        public static string _tve_1727 {
            get {
                return ResourceManager.GetString("_tve_1727", resourceCulture);
            }
        }
        
        public static string _tve_1728 {
            get {
                return ResourceManager.GetString("_tve_1728", resourceCulture);
            }
        }
        
        public static string _tve_1729 {
            get {
                return ResourceManager.GetString("_tve_1729", resourceCulture);
            }
        }
        
        public static string _tve_1730 {
            get {
                return ResourceManager.GetString("_tve_1730", resourceCulture);
            }
        }
        
        public static string _tve_1731 {
            get {
                return ResourceManager.GetString("_tve_1731", resourceCulture);
            }
        }
        
        public static string _tve_1732 {
            get {
                return ResourceManager.GetString("_tve_1732", resourceCulture);
            }
        }
        
        public static string _tve_1733 {
            get {
                return ResourceManager.GetString("_tve_1733", resourceCulture);
            }
        }
        
        public static string _tve_1734 {
            get {
                return ResourceManager.GetString("_tve_1734", resourceCulture);
            }
        }
        
        public static string _tve_1735 {
            get {
                return ResourceManager.GetString("_tve_1735", resourceCulture);
            }
        }
        
        public static string _tve_1736 {
            get {
                return ResourceManager.GetString("_tve_1736", resourceCulture);
            }
        }
        
        public static string _tve_1737 {
            get {
                return ResourceManager.GetString("_tve_1737", resourceCulture);
            }
        }
        
        public static string _tve_1738 {
            get {
                return ResourceManager.GetString("_tve_1738", resourceCulture);
            }
        }
        
        public static string _tve_1739 {
            get {
                return ResourceManager.GetString("_tve_1739", resourceCulture);
            }
        }
        
        public static string _tve_174 {
            get {
                return ResourceManager.GetString("_tve_174", resourceCulture);
            }
        }
        
        public static string _tve_1740 {
            get {
                return ResourceManager.GetString("_tve_1740", resourceCulture);
            }
        }
        
        public static string _tve_1741 {
            get {
                return ResourceManager.GetString("_tve_1741", resourceCulture);
            }
        }
        
        public static string _tve_1742 {
            get {
                return ResourceManager.GetString("_tve_1742", resourceCulture);
            }
        }
        
        public static string _tve_1743 {
            get {
                return ResourceManager.GetString("_tve_1743", resourceCulture);
            }
        }
        
        public static string _tve_1744 {
            get {
                return ResourceManager.GetString("_tve_1744", resourceCulture);
            }
        }
        
        public static string _tve_1745 {
            get {
                return ResourceManager.GetString("_tve_1745", resourceCulture);
            }
        }
        
        public static string _tve_1746 {
            get {
                return ResourceManager.GetString("_tve_1746", resourceCulture);
            }
        }
        
        public static string _tve_1747 {
            get {
                return ResourceManager.GetString("_tve_1747", resourceCulture);
            }
        }
        
        public static string _tve_1748 {
            get {
                return ResourceManager.GetString("_tve_1748", resourceCulture);
            }
        }
        
        public static string _tve_1749 {
            get {
                return ResourceManager.GetString("_tve_1749", resourceCulture);
            }
        }
        
        public static string _tve_175 {
            get {
                return ResourceManager.GetString("_tve_175", resourceCulture);
            }
        }
        
        public static string _tve_1750 {
            get {
                return ResourceManager.GetString("_tve_1750", resourceCulture);
            }
        }
        
        public static string _tve_1751 {
            get {
                return ResourceManager.GetString("_tve_1751", resourceCulture);
            }
        }
        
        public static string _tve_1752 {
            get {
                return ResourceManager.GetString("_tve_1752", resourceCulture);
            }
        }
        
        public static string _tve_1753 {
            get {
                return ResourceManager.GetString("_tve_1753", resourceCulture);
            }
        }
        
        public static string _tve_1754 {
            get {
                return ResourceManager.GetString("_tve_1754", resourceCulture);
            }
        }
        
        public static string _tve_1755 {
            get {
                return ResourceManager.GetString("_tve_1755", resourceCulture);
            }
        }
        
        public static string _tve_1756 {
            get {
                return ResourceManager.GetString("_tve_1756", resourceCulture);
            }
        }
        
        public static string _tve_1757 {
            get {
                return ResourceManager.GetString("_tve_1757", resourceCulture);
            }
        }
        
        public static string _tve_1758 {
            get {
                return ResourceManager.GetString("_tve_1758", resourceCulture);
            }
        }
        
        public static string _tve_1759 {
            get {
                return ResourceManager.GetString("_tve_1759", resourceCulture);
            }
        }
        
        public static string _tve_176 {
            get {
                return ResourceManager.GetString("_tve_176", resourceCulture);
            }
        }
        
        public static string _tve_1760 {
            get {
                return ResourceManager.GetString("_tve_1760", resourceCulture);
            }
        }
        
        public static string _tve_1761 {
            get {
                return ResourceManager.GetString("_tve_1761", resourceCulture);
            }
        }
        
        public static string _tve_1762 {
            get {
                return ResourceManager.GetString("_tve_1762", resourceCulture);
            }
        }
        
        public static string _tve_1764 {
            get {
                return ResourceManager.GetString("_tve_1764", resourceCulture);
            }
        }
        
        public static string _tve_1765 {
            get {
                return ResourceManager.GetString("_tve_1765", resourceCulture);
            }
        }
        
        public static string _tve_1766 {
            get {
                return ResourceManager.GetString("_tve_1766", resourceCulture);
            }
        }
        
        public static string _tve_1767 {
            get {
                return ResourceManager.GetString("_tve_1767", resourceCulture);
            }
        }
        
        public static string _tve_1768 {
            get {
                return ResourceManager.GetString("_tve_1768", resourceCulture);
            }
        }
        
        public static string _tve_1769 {
            get {
                return ResourceManager.GetString("_tve_1769", resourceCulture);
            }
        }
        
        public static string _tve_177 {
            get {
                return ResourceManager.GetString("_tve_177", resourceCulture);
            }
        }
        
        public static string _tve_1770 {
            get {
                return ResourceManager.GetString("_tve_1770", resourceCulture);
            }
        }
        
        public static string _tve_1771 {
            get {
                return ResourceManager.GetString("_tve_1771", resourceCulture);
            }
        }
        
        public static string _tve_1772 {
            get {
                return ResourceManager.GetString("_tve_1772", resourceCulture);
            }
        }
        
        public static string _tve_1773 {
            get {
                return ResourceManager.GetString("_tve_1773", resourceCulture);
            }
        }
        
        public static string _tve_1774 {
            get {
                return ResourceManager.GetString("_tve_1774", resourceCulture);
            }
        }
        
        public static string _tve_1775 {
            get {
                return ResourceManager.GetString("_tve_1775", resourceCulture);
            }
        }
        
        public static string _tve_1776 {
            get {
                return ResourceManager.GetString("_tve_1776", resourceCulture);
            }
        }
        
        public static string _tve_1777 {
            get {
                return ResourceManager.GetString("_tve_1777", resourceCulture);
            }
        }
        
        public static string _tve_1778 {
            get {
                return ResourceManager.GetString("_tve_1778", resourceCulture);
            }
        }
        
        public static string _tve_1779 {
            get {
                return ResourceManager.GetString("_tve_1779", resourceCulture);
            }
        }
        
        public static string _tve_178 {
            get {
                return ResourceManager.GetString("_tve_178", resourceCulture);
            }
        }
        
        public static string _tve_1780 {
            get {
                return ResourceManager.GetString("_tve_1780", resourceCulture);
            }
        }
        
        public static string _tve_1781 {
            get {
                return ResourceManager.GetString("_tve_1781", resourceCulture);
            }
        }
        
        public static string _tve_1782 {
            get {
                return ResourceManager.GetString("_tve_1782", resourceCulture);
            }
        }
        
        public static string _tve_1783 {
            get {
                return ResourceManager.GetString("_tve_1783", resourceCulture);
            }
        }
        
        public static string _tve_1784 {
            get {
                return ResourceManager.GetString("_tve_1784", resourceCulture);
            }
        }
        
        public static string _tve_1786 {
            get {
                return ResourceManager.GetString("_tve_1786", resourceCulture);
            }
        }
        
        public static string _tve_1787 {
            get {
                return ResourceManager.GetString("_tve_1787", resourceCulture);
            }
        }
        
        public static string _tve_1788 {
            get {
                return ResourceManager.GetString("_tve_1788", resourceCulture);
            }
        }
        
        public static string _tve_1789 {
            get {
                return ResourceManager.GetString("_tve_1789", resourceCulture);
            }
        }
        
        public static string _tve_179 {
            get {
                return ResourceManager.GetString("_tve_179", resourceCulture);
            }
        }
        
        public static string _tve_1790 {
            get {
                return ResourceManager.GetString("_tve_1790", resourceCulture);
            }
        }
        
        public static string _tve_1791 {
            get {
                return ResourceManager.GetString("_tve_1791", resourceCulture);
            }
        }
        
        public static string _tve_1792 {
            get {
                return ResourceManager.GetString("_tve_1792", resourceCulture);
            }
        }
        
        public static string _tve_1793 {
            get {
                return ResourceManager.GetString("_tve_1793", resourceCulture);
            }
        }
        
        public static string _tve_1794 {
            get {
                return ResourceManager.GetString("_tve_1794", resourceCulture);
            }
        }
    }
}
