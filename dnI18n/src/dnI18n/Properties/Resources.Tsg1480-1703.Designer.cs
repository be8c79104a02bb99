namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tsg_1480 {
            get {
                return ResourceManager.GetString("_tsg_1480", resourceCulture);
            }
        }
        
        public static string _tsg_1481 {
            get {
                return ResourceManager.GetString("_tsg_1481", resourceCulture);
            }
        }
        
        public static string _tsg_1482 {
            get {
                return ResourceManager.GetString("_tsg_1482", resourceCulture);
            }
        }
        
        public static string _tsg_1483 {
            get {
                return ResourceManager.GetString("_tsg_1483", resourceCulture);
            }
        }
        
        public static string _tsg_1484 {
            get {
                return ResourceManager.GetString("_tsg_1484", resourceCulture);
            }
        }
        
        public static string _tsg_1485 {
            get {
                return ResourceManager.GetString("_tsg_1485", resourceCulture);
            }
        }
        
        public static string _tsg_1486 {
            get {
                return ResourceManager.GetString("_tsg_1486", resourceCulture);
            }
        }
        
        public static string _tsg_1487 {
            get {
                return ResourceManager.GetString("_tsg_1487", resourceCulture);
            }
        }
        
        public static string _tsg_1488 {
            get {
                return ResourceManager.GetString("_tsg_1488", resourceCulture);
            }
        }
        
        public static string _tsg_1489 {
            get {
                return ResourceManager.GetString("_tsg_1489", resourceCulture);
            }
        }
        
        public static string _tsg_149 {
            get {
                return ResourceManager.GetString("_tsg_149", resourceCulture);
            }
        }
        
        public static string _tsg_1490 {
            get {
                return ResourceManager.GetString("_tsg_1490", resourceCulture);
            }
        }
        
        public static string _tsg_1491 {
            get {
                return ResourceManager.GetString("_tsg_1491", resourceCulture);
            }
        }
        
        public static string _tsg_1492 {
            get {
                return ResourceManager.GetString("_tsg_1492", resourceCulture);
            }
        }
        
        public static string _tsg_1493 {
            get {
                return ResourceManager.GetString("_tsg_1493", resourceCulture);
            }
        }
        
        public static string _tsg_1494 {
            get {
                return ResourceManager.GetString("_tsg_1494", resourceCulture);
            }
        }
        
        public static string _tsg_1495 {
            get {
                return ResourceManager.GetString("_tsg_1495", resourceCulture);
            }
        }
        
        public static string _tsg_1496 {
            get {
                return ResourceManager.GetString("_tsg_1496", resourceCulture);
            }
        }
        
        public static string _tsg_1497 {
            get {
                return ResourceManager.GetString("_tsg_1497", resourceCulture);
            }
        }
        
        public static string _tsg_1498 {
            get {
                return ResourceManager.GetString("_tsg_1498", resourceCulture);
            }
        }
        
        public static string _tsg_1499 {
            get {
                return ResourceManager.GetString("_tsg_1499", resourceCulture);
            }
        }
        
        public static string _tsg_15 {
            get {
                return ResourceManager.GetString("_tsg_15", resourceCulture);
            }
        }
        
        public static string _tsg_150 {
            get {
                return ResourceManager.GetString("_tsg_150", resourceCulture);
            }
        }
        
        public static string _tsg_1500 {
            get {
                return ResourceManager.GetString("_tsg_1500", resourceCulture);
            }
        }
        
        public static string _tsg_1501 {
            get {
                return ResourceManager.GetString("_tsg_1501", resourceCulture);
            }
        }
        
        public static string _tsg_1502 {
            get {
                return ResourceManager.GetString("_tsg_1502", resourceCulture);
            }
        }
        
        public static string _tsg_1503 {
            get {
                return ResourceManager.GetString("_tsg_1503", resourceCulture);
            }
        }
        
        public static string _tsg_1504 {
            get {
                return ResourceManager.GetString("_tsg_1504", resourceCulture);
            }
        }
        
        public static string _tsg_1505 {
            get {
                return ResourceManager.GetString("_tsg_1505", resourceCulture);
            }
        }
        
        public static string _tsg_1506 {
            get {
                return ResourceManager.GetString("_tsg_1506", resourceCulture);
            }
        }
        
        public static string _tsg_1507 {
            get {
                return ResourceManager.GetString("_tsg_1507", resourceCulture);
            }
        }
        
        public static string _tsg_1508 {
            get {
                return ResourceManager.GetString("_tsg_1508", resourceCulture);
            }
        }
        
        public static string _tsg_1509 {
            get {
                return ResourceManager.GetString("_tsg_1509", resourceCulture);
            }
        }
        
        public static string _tsg_151 {
            get {
                return ResourceManager.GetString("_tsg_151", resourceCulture);
            }
        }
        
        public static string _tsg_1510 {
            get {
                return ResourceManager.GetString("_tsg_1510", resourceCulture);
            }
        }
        
        public static string _tsg_1511 {
            get {
                return ResourceManager.GetString("_tsg_1511", resourceCulture);
            }
        }
        
        public static string _tsg_1512 {
            get {
                return ResourceManager.GetString("_tsg_1512", resourceCulture);
            }
        }
        
        public static string _tsg_1513 {
            get {
                return ResourceManager.GetString("_tsg_1513", resourceCulture);
            }
        }
        
        public static string _tsg_1514 {
            get {
                return ResourceManager.GetString("_tsg_1514", resourceCulture);
            }
        }
        
        public static string _tsg_1515 {
            get {
                return ResourceManager.GetString("_tsg_1515", resourceCulture);
            }
        }
        
        public static string _tsg_1516 {
            get {
                return ResourceManager.GetString("_tsg_1516", resourceCulture);
            }
        }
        
        public static string _tsg_1517 {
            get {
                return ResourceManager.GetString("_tsg_1517", resourceCulture);
            }
        }
        
        public static string _tsg_1518 {
            get {
                return ResourceManager.GetString("_tsg_1518", resourceCulture);
            }
        }
        
        public static string _tsg_1519 {
            get {
                return ResourceManager.GetString("_tsg_1519", resourceCulture);
            }
        }
        
        public static string _tsg_152 {
            get {
                return ResourceManager.GetString("_tsg_152", resourceCulture);
            }
        }
        
        public static string _tsg_1520 {
            get {
                return ResourceManager.GetString("_tsg_1520", resourceCulture);
            }
        }
        
        public static string _tsg_1521 {
            get {
                return ResourceManager.GetString("_tsg_1521", resourceCulture);
            }
        }
        
        public static string _tsg_1522 {
            get {
                return ResourceManager.GetString("_tsg_1522", resourceCulture);
            }
        }
        
        public static string _tsg_1523 {
            get {
                return ResourceManager.GetString("_tsg_1523", resourceCulture);
            }
        }
        
        public static string _tsg_1524 {
            get {
                return ResourceManager.GetString("_tsg_1524", resourceCulture);
            }
        }
        
        public static string _tsg_1525 {
            get {
                return ResourceManager.GetString("_tsg_1525", resourceCulture);
            }
        }
        
        public static string _tsg_1526 {
            get {
                return ResourceManager.GetString("_tsg_1526", resourceCulture);
            }
        }
        
        public static string _tsg_1527 {
            get {
                return ResourceManager.GetString("_tsg_1527", resourceCulture);
            }
        }
        
        public static string _tsg_1528 {
            get {
                return ResourceManager.GetString("_tsg_1528", resourceCulture);
            }
        }
        
        public static string _tsg_1529 {
            get {
                return ResourceManager.GetString("_tsg_1529", resourceCulture);
            }
        }
        
        public static string _tsg_153 {
            get {
                return ResourceManager.GetString("_tsg_153", resourceCulture);
            }
        }
        
        public static string _tsg_1530 {
            get {
                return ResourceManager.GetString("_tsg_1530", resourceCulture);
            }
        }
        
        public static string _tsg_1531 {
            get {
                return ResourceManager.GetString("_tsg_1531", resourceCulture);
            }
        }
        
        public static string _tsg_1532 {
            get {
                return ResourceManager.GetString("_tsg_1532", resourceCulture);
            }
        }
        
        public static string _tsg_1533 {
            get {
                return ResourceManager.GetString("_tsg_1533", resourceCulture);
            }
        }
        
        public static string _tsg_1534 {
            get {
                return ResourceManager.GetString("_tsg_1534", resourceCulture);
            }
        }
        
        public static string _tsg_1535 {
            get {
                return ResourceManager.GetString("_tsg_1535", resourceCulture);
            }
        }
        
        public static string _tsg_1536 {
            get {
                return ResourceManager.GetString("_tsg_1536", resourceCulture);
            }
        }
        
        public static string _tsg_1537 {
            get {
                return ResourceManager.GetString("_tsg_1537", resourceCulture);
            }
        }
        
        public static string _tsg_1538 {
            get {
                return ResourceManager.GetString("_tsg_1538", resourceCulture);
            }
        }
        
        public static string _tsg_1539 {
            get {
                return ResourceManager.GetString("_tsg_1539", resourceCulture);
            }
        }
        
        public static string _tsg_154 {
            get {
                return ResourceManager.GetString("_tsg_154", resourceCulture);
            }
        }
        
        public static string _tsg_1540 {
            get {
                return ResourceManager.GetString("_tsg_1540", resourceCulture);
            }
        }
        
        public static string _tsg_1541 {
            get {
                return ResourceManager.GetString("_tsg_1541", resourceCulture);
            }
        }
        
        public static string _tsg_1542 {
            get {
                return ResourceManager.GetString("_tsg_1542", resourceCulture);
            }
        }
        
        public static string _tsg_1543 {
            get {
                return ResourceManager.GetString("_tsg_1543", resourceCulture);
            }
        }
        
        public static string _tsg_1544 {
            get {
                return ResourceManager.GetString("_tsg_1544", resourceCulture);
            }
        }
        
        public static string _tsg_1545 {
            get {
                return ResourceManager.GetString("_tsg_1545", resourceCulture);
            }
        }
        
        public static string _tsg_1546 {
            get {
                return ResourceManager.GetString("_tsg_1546", resourceCulture);
            }
        }
        
        public static string _tsg_1547 {
            get {
                return ResourceManager.GetString("_tsg_1547", resourceCulture);
            }
        }
        
        public static string _tsg_1548 {
            get {
                return ResourceManager.GetString("_tsg_1548", resourceCulture);
            }
        }
        
        public static string _tsg_1549 {
            get {
                return ResourceManager.GetString("_tsg_1549", resourceCulture);
            }
        }
        
        public static string _tsg_155 {
            get {
                return ResourceManager.GetString("_tsg_155", resourceCulture);
            }
        }
        
        public static string _tsg_1550 {
            get {
                return ResourceManager.GetString("_tsg_1550", resourceCulture);
            }
        }
        
        public static string _tsg_1551 {
            get {
                return ResourceManager.GetString("_tsg_1551", resourceCulture);
            }
        }
        
        public static string _tsg_1552 {
            get {
                return ResourceManager.GetString("_tsg_1552", resourceCulture);
            }
        }
        
        public static string _tsg_1553 {
            get {
                return ResourceManager.GetString("_tsg_1553", resourceCulture);
            }
        }
        
        public static string _tsg_1554 {
            get {
                return ResourceManager.GetString("_tsg_1554", resourceCulture);
            }
        }
        
        public static string _tsg_1555 {
            get {
                return ResourceManager.GetString("_tsg_1555", resourceCulture);
            }
        }
        
        public static string _tsg_1556 {
            get {
                return ResourceManager.GetString("_tsg_1556", resourceCulture);
            }
        }
        
        public static string _tsg_1557 {
            get {
                return ResourceManager.GetString("_tsg_1557", resourceCulture);
            }
        }
        
        public static string _tsg_1558 {
            get {
                return ResourceManager.GetString("_tsg_1558", resourceCulture);
            }
        }
        
        public static string _tsg_1559 {
            get {
                return ResourceManager.GetString("_tsg_1559", resourceCulture);
            }
        }
        
        public static string _tsg_156 {
            get {
                return ResourceManager.GetString("_tsg_156", resourceCulture);
            }
        }
        
        public static string _tsg_1560 {
            get {
                return ResourceManager.GetString("_tsg_1560", resourceCulture);
            }
        }
        
        public static string _tsg_1561 {
            get {
                return ResourceManager.GetString("_tsg_1561", resourceCulture);
            }
        }
        
        public static string _tsg_1562 {
            get {
                return ResourceManager.GetString("_tsg_1562", resourceCulture);
            }
        }
        
        public static string _tsg_1563 {
            get {
                return ResourceManager.GetString("_tsg_1563", resourceCulture);
            }
        }
        
        public static string _tsg_1564 {
            get {
                return ResourceManager.GetString("_tsg_1564", resourceCulture);
            }
        }
        
        public static string _tsg_1565 {
            get {
                return ResourceManager.GetString("_tsg_1565", resourceCulture);
            }
        }
        
        public static string _tsg_1566 {
            get {
                return ResourceManager.GetString("_tsg_1566", resourceCulture);
            }
        }
        
        public static string _tsg_1567 {
            get {
                return ResourceManager.GetString("_tsg_1567", resourceCulture);
            }
        }
        
        public static string _tsg_1568 {
            get {
                return ResourceManager.GetString("_tsg_1568", resourceCulture);
            }
        }
        
        public static string _tsg_1569 {
            get {
                return ResourceManager.GetString("_tsg_1569", resourceCulture);
            }
        }
        
        public static string _tsg_157 {
            get {
                return ResourceManager.GetString("_tsg_157", resourceCulture);
            }
        }
        
        public static string _tsg_1570 {
            get {
                return ResourceManager.GetString("_tsg_1570", resourceCulture);
            }
        }
        
        public static string _tsg_1571 {
            get {
                return ResourceManager.GetString("_tsg_1571", resourceCulture);
            }
        }
        
        public static string _tsg_1572 {
            get {
                return ResourceManager.GetString("_tsg_1572", resourceCulture);
            }
        }
        
        public static string _tsg_1573 {
            get {
                return ResourceManager.GetString("_tsg_1573", resourceCulture);
            }
        }
        
        public static string _tsg_1574 {
            get {
                return ResourceManager.GetString("_tsg_1574", resourceCulture);
            }
        }
        
        public static string _tsg_1575 {
            get {
                return ResourceManager.GetString("_tsg_1575", resourceCulture);
            }
        }
        
        public static string _tsg_1576 {
            get {
                return ResourceManager.GetString("_tsg_1576", resourceCulture);
            }
        }
        
        public static string _tsg_1577 {
            get {
                return ResourceManager.GetString("_tsg_1577", resourceCulture);
            }
        }
        
        public static string _tsg_1578 {
            get {
                return ResourceManager.GetString("_tsg_1578", resourceCulture);
            }
        }
        
        public static string _tsg_1579 {
            get {
                return ResourceManager.GetString("_tsg_1579", resourceCulture);
            }
        }
        
        public static string _tsg_158 {
            get {
                return ResourceManager.GetString("_tsg_158", resourceCulture);
            }
        }
        
        public static string _tsg_1580 {
            get {
                return ResourceManager.GetString("_tsg_1580", resourceCulture);
            }
        }
        
        public static string _tsg_1581 {
            get {
                return ResourceManager.GetString("_tsg_1581", resourceCulture);
            }
        }
        
        public static string _tsg_1582 {
            get {
                return ResourceManager.GetString("_tsg_1582", resourceCulture);
            }
        }
        
        public static string _tsg_1583 {
            get {
                return ResourceManager.GetString("_tsg_1583", resourceCulture);
            }
        }
        
        public static string _tsg_1584 {
            get {
                return ResourceManager.GetString("_tsg_1584", resourceCulture);
            }
        }
        
        public static string _tsg_1585 {
            get {
                return ResourceManager.GetString("_tsg_1585", resourceCulture);
            }
        }
        
        public static string _tsg_1586 {
            get {
                return ResourceManager.GetString("_tsg_1586", resourceCulture);
            }
        }
        
        public static string _tsg_1587 {
            get {
                return ResourceManager.GetString("_tsg_1587", resourceCulture);
            }
        }
        
        public static string _tsg_1588 {
            get {
                return ResourceManager.GetString("_tsg_1588", resourceCulture);
            }
        }
        
        public static string _tsg_1589 {
            get {
                return ResourceManager.GetString("_tsg_1589", resourceCulture);
            }
        }
        
        public static string _tsg_159 {
            get {
                return ResourceManager.GetString("_tsg_159", resourceCulture);
            }
        }
        
        public static string _tsg_1590 {
            get {
                return ResourceManager.GetString("_tsg_1590", resourceCulture);
            }
        }
        
        public static string _tsg_1591 {
            get {
                return ResourceManager.GetString("_tsg_1591", resourceCulture);
            }
        }
        
        public static string _tsg_1592 {
            get {
                return ResourceManager.GetString("_tsg_1592", resourceCulture);
            }
        }
        
        public static string _tsg_1593 {
            get {
                return ResourceManager.GetString("_tsg_1593", resourceCulture);
            }
        }
        
        public static string _tsg_1594 {
            get {
                return ResourceManager.GetString("_tsg_1594", resourceCulture);
            }
        }
        
        public static string _tsg_1595 {
            get {
                return ResourceManager.GetString("_tsg_1595", resourceCulture);
            }
        }
        
        public static string _tsg_1596 {
            get {
                return ResourceManager.GetString("_tsg_1596", resourceCulture);
            }
        }
        
        public static string _tsg_1597 {
            get {
                return ResourceManager.GetString("_tsg_1597", resourceCulture);
            }
        }
        
        public static string _tsg_1598 {
            get {
                return ResourceManager.GetString("_tsg_1598", resourceCulture);
            }
        }
        
        public static string _tsg_1599 {
            get {
                return ResourceManager.GetString("_tsg_1599", resourceCulture);
            }
        }
        
        public static string _tsg_16 {
            get {
                return ResourceManager.GetString("_tsg_16", resourceCulture);
            }
        }
        
        public static string _tsg_160 {
            get {
                return ResourceManager.GetString("_tsg_160", resourceCulture);
            }
        }
        
        public static string _tsg_1600 {
            get {
                return ResourceManager.GetString("_tsg_1600", resourceCulture);
            }
        }
        
        public static string _tsg_1601 {
            get {
                return ResourceManager.GetString("_tsg_1601", resourceCulture);
            }
        }
        
        public static string _tsg_1602 {
            get {
                return ResourceManager.GetString("_tsg_1602", resourceCulture);
            }
        }
        
        public static string _tsg_1603 {
            get {
                return ResourceManager.GetString("_tsg_1603", resourceCulture);
            }
        }
        
        public static string _tsg_1604 {
            get {
                return ResourceManager.GetString("_tsg_1604", resourceCulture);
            }
        }
        
        public static string _tsg_1605 {
            get {
                return ResourceManager.GetString("_tsg_1605", resourceCulture);
            }
        }
        
        public static string _tsg_1606 {
            get {
                return ResourceManager.GetString("_tsg_1606", resourceCulture);
            }
        }
        
        public static string _tsg_1607 {
            get {
                return ResourceManager.GetString("_tsg_1607", resourceCulture);
            }
        }
        
        public static string _tsg_1608 {
            get {
                return ResourceManager.GetString("_tsg_1608", resourceCulture);
            }
        }
        
        public static string _tsg_1609 {
            get {
                return ResourceManager.GetString("_tsg_1609", resourceCulture);
            }
        }
        
        public static string _tsg_161 {
            get {
                return ResourceManager.GetString("_tsg_161", resourceCulture);
            }
        }
        
        public static string _tsg_1610 {
            get {
                return ResourceManager.GetString("_tsg_1610", resourceCulture);
            }
        }
        
        public static string _tsg_1611 {
            get {
                return ResourceManager.GetString("_tsg_1611", resourceCulture);
            }
        }
        
        public static string _tsg_1612 {
            get {
                return ResourceManager.GetString("_tsg_1612", resourceCulture);
            }
        }
        
        public static string _tsg_1613 {
            get {
                return ResourceManager.GetString("_tsg_1613", resourceCulture);
            }
        }
        
        public static string _tsg_1614 {
            get {
                return ResourceManager.GetString("_tsg_1614", resourceCulture);
            }
        }
        
        public static string _tsg_1615 {
            get {
                return ResourceManager.GetString("_tsg_1615", resourceCulture);
            }
        }
        
        public static string _tsg_1616 {
            get {
                return ResourceManager.GetString("_tsg_1616", resourceCulture);
            }
        }
        
        public static string _tsg_1617 {
            get {
                return ResourceManager.GetString("_tsg_1617", resourceCulture);
            }
        }
        
        public static string _tsg_1618 {
            get {
                return ResourceManager.GetString("_tsg_1618", resourceCulture);
            }
        }
        
        public static string _tsg_1619 {
            get {
                return ResourceManager.GetString("_tsg_1619", resourceCulture);
            }
        }
        
        public static string _tsg_162 {
            get {
                return ResourceManager.GetString("_tsg_162", resourceCulture);
            }
        }
        
        public static string _tsg_1620 {
            get {
                return ResourceManager.GetString("_tsg_1620", resourceCulture);
            }
        }
        
        public static string _tsg_1621 {
            get {
                return ResourceManager.GetString("_tsg_1621", resourceCulture);
            }
        }
        
        public static string _tsg_1622 {
            get {
                return ResourceManager.GetString("_tsg_1622", resourceCulture);
            }
        }
        
        public static string _tsg_1623 {
            get {
                return ResourceManager.GetString("_tsg_1623", resourceCulture);
            }
        }
        
        public static string _tsg_1624 {
            get {
                return ResourceManager.GetString("_tsg_1624", resourceCulture);
            }
        }
        
        public static string _tsg_1625 {
            get {
                return ResourceManager.GetString("_tsg_1625", resourceCulture);
            }
        }
        
        public static string _tsg_1626 {
            get {
                return ResourceManager.GetString("_tsg_1626", resourceCulture);
            }
        }
        
        public static string _tsg_1627 {
            get {
                return ResourceManager.GetString("_tsg_1627", resourceCulture);
            }
        }
        
        public static string _tsg_1628 {
            get {
                return ResourceManager.GetString("_tsg_1628", resourceCulture);
            }
        }
        
        public static string _tsg_1629 {
            get {
                return ResourceManager.GetString("_tsg_1629", resourceCulture);
            }
        }
        
        public static string _tsg_163 {
            get {
                return ResourceManager.GetString("_tsg_163", resourceCulture);
            }
        }
        
        public static string _tsg_1630 {
            get {
                return ResourceManager.GetString("_tsg_1630", resourceCulture);
            }
        }
        
        public static string _tsg_1631 {
            get {
                return ResourceManager.GetString("_tsg_1631", resourceCulture);
            }
        }
        
        public static string _tsg_1632 {
            get {
                return ResourceManager.GetString("_tsg_1632", resourceCulture);
            }
        }
        
        public static string _tsg_1633 {
            get {
                return ResourceManager.GetString("_tsg_1633", resourceCulture);
            }
        }
        
        public static string _tsg_1634 {
            get {
                return ResourceManager.GetString("_tsg_1634", resourceCulture);
            }
        }
        
        public static string _tsg_1635 {
            get {
                return ResourceManager.GetString("_tsg_1635", resourceCulture);
            }
        }
        
        public static string _tsg_1636 {
            get {
                return ResourceManager.GetString("_tsg_1636", resourceCulture);
            }
        }
        
        public static string _tsg_1637 {
            get {
                return ResourceManager.GetString("_tsg_1637", resourceCulture);
            }
        }
        
        public static string _tsg_1638 {
            get {
                return ResourceManager.GetString("_tsg_1638", resourceCulture);
            }
        }
        
        public static string _tsg_1639 {
            get {
                return ResourceManager.GetString("_tsg_1639", resourceCulture);
            }
        }
        
        public static string _tsg_164 {
            get {
                return ResourceManager.GetString("_tsg_164", resourceCulture);
            }
        }
        
        public static string _tsg_1640 {
            get {
                return ResourceManager.GetString("_tsg_1640", resourceCulture);
            }
        }
        
        public static string _tsg_1641 {
            get {
                return ResourceManager.GetString("_tsg_1641", resourceCulture);
            }
        }
        
        public static string _tsg_1642 {
            get {
                return ResourceManager.GetString("_tsg_1642", resourceCulture);
            }
        }
        
        public static string _tsg_1643 {
            get {
                return ResourceManager.GetString("_tsg_1643", resourceCulture);
            }
        }
        
        public static string _tsg_1644 {
            get {
                return ResourceManager.GetString("_tsg_1644", resourceCulture);
            }
        }
        
        public static string _tsg_1645 {
            get {
                return ResourceManager.GetString("_tsg_1645", resourceCulture);
            }
        }
        
        public static string _tsg_1646 {
            get {
                return ResourceManager.GetString("_tsg_1646", resourceCulture);
            }
        }
        
        public static string _tsg_1647 {
            get {
                return ResourceManager.GetString("_tsg_1647", resourceCulture);
            }
        }
        
        public static string _tsg_1648 {
            get {
                return ResourceManager.GetString("_tsg_1648", resourceCulture);
            }
        }
        
        public static string _tsg_1649 {
            get {
                return ResourceManager.GetString("_tsg_1649", resourceCulture);
            }
        }
        
        public static string _tsg_165 {
            get {
                return ResourceManager.GetString("_tsg_165", resourceCulture);
            }
        }
        
        public static string _tsg_1650 {
            get {
                return ResourceManager.GetString("_tsg_1650", resourceCulture);
            }
        }
        
        public static string _tsg_1651 {
            get {
                return ResourceManager.GetString("_tsg_1651", resourceCulture);
            }
        }
        
        public static string _tsg_1652 {
            get {
                return ResourceManager.GetString("_tsg_1652", resourceCulture);
            }
        }
        
        public static string _tsg_1653 {
            get {
                return ResourceManager.GetString("_tsg_1653", resourceCulture);
            }
        }
        
        public static string _tsg_1654 {
            get {
                return ResourceManager.GetString("_tsg_1654", resourceCulture);
            }
        }
        
        public static string _tsg_1655 {
            get {
                return ResourceManager.GetString("_tsg_1655", resourceCulture);
            }
        }
        
        public static string _tsg_1656 {
            get {
                return ResourceManager.GetString("_tsg_1656", resourceCulture);
            }
        }
        
        public static string _tsg_1657 {
            get {
                return ResourceManager.GetString("_tsg_1657", resourceCulture);
            }
        }
        
        public static string _tsg_1658 {
            get {
                return ResourceManager.GetString("_tsg_1658", resourceCulture);
            }
        }
        
        public static string _tsg_1659 {
            get {
                return ResourceManager.GetString("_tsg_1659", resourceCulture);
            }
        }
        
        public static string _tsg_166 {
            get {
                return ResourceManager.GetString("_tsg_166", resourceCulture);
            }
        }
        
        public static string _tsg_1660 {
            get {
                return ResourceManager.GetString("_tsg_1660", resourceCulture);
            }
        }
        
        public static string _tsg_1661 {
            get {
                return ResourceManager.GetString("_tsg_1661", resourceCulture);
            }
        }
        
        public static string _tsg_1662 {
            get {
                return ResourceManager.GetString("_tsg_1662", resourceCulture);
            }
        }
        
        public static string _tsg_1663 {
            get {
                return ResourceManager.GetString("_tsg_1663", resourceCulture);
            }
        }
        
        public static string _tsg_1664 {
            get {
                return ResourceManager.GetString("_tsg_1664", resourceCulture);
            }
        }
        
        public static string _tsg_1665 {
            get {
                return ResourceManager.GetString("_tsg_1665", resourceCulture);
            }
        }
        
        public static string _tsg_1666 {
            get {
                return ResourceManager.GetString("_tsg_1666", resourceCulture);
            }
        }
        
        public static string _tsg_1667 {
            get {
                return ResourceManager.GetString("_tsg_1667", resourceCulture);
            }
        }
        
        public static string _tsg_1668 {
            get {
                return ResourceManager.GetString("_tsg_1668", resourceCulture);
            }
        }
        
        public static string _tsg_1669 {
            get {
                return ResourceManager.GetString("_tsg_1669", resourceCulture);
            }
        }
        
        public static string _tsg_167 {
            get {
                return ResourceManager.GetString("_tsg_167", resourceCulture);
            }
        }
        
        public static string _tsg_1670 {
            get {
                return ResourceManager.GetString("_tsg_1670", resourceCulture);
            }
        }
        
        public static string _tsg_1671 {
            get {
                return ResourceManager.GetString("_tsg_1671", resourceCulture);
            }
        }
        
        public static string _tsg_1672 {
            get {
                return ResourceManager.GetString("_tsg_1672", resourceCulture);
            }
        }
        
        public static string _tsg_1673 {
            get {
                return ResourceManager.GetString("_tsg_1673", resourceCulture);
            }
        }
        
        public static string _tsg_1674 {
            get {
                return ResourceManager.GetString("_tsg_1674", resourceCulture);
            }
        }
        
        public static string _tsg_1675 {
            get {
                return ResourceManager.GetString("_tsg_1675", resourceCulture);
            }
        }
        
        public static string _tsg_1676 {
            get {
                return ResourceManager.GetString("_tsg_1676", resourceCulture);
            }
        }
        
        public static string _tsg_1677 {
            get {
                return ResourceManager.GetString("_tsg_1677", resourceCulture);
            }
        }
        
        public static string _tsg_1678 {
            get {
                return ResourceManager.GetString("_tsg_1678", resourceCulture);
            }
        }
        
        public static string _tsg_1679 {
            get {
                return ResourceManager.GetString("_tsg_1679", resourceCulture);
            }
        }
        
        public static string _tsg_168 {
            get {
                return ResourceManager.GetString("_tsg_168", resourceCulture);
            }
        }
        
        public static string _tsg_1680 {
            get {
                return ResourceManager.GetString("_tsg_1680", resourceCulture);
            }
        }
        
        public static string _tsg_1681 {
            get {
                return ResourceManager.GetString("_tsg_1681", resourceCulture);
            }
        }
        
        public static string _tsg_1682 {
            get {
                return ResourceManager.GetString("_tsg_1682", resourceCulture);
            }
        }
        
        public static string _tsg_1683 {
            get {
                return ResourceManager.GetString("_tsg_1683", resourceCulture);
            }
        }
        
        public static string _tsg_1684 {
            get {
                return ResourceManager.GetString("_tsg_1684", resourceCulture);
            }
        }
        
        public static string _tsg_1685 {
            get {
                return ResourceManager.GetString("_tsg_1685", resourceCulture);
            }
        }
        
        public static string _tsg_1686 {
            get {
                return ResourceManager.GetString("_tsg_1686", resourceCulture);
            }
        }
        
        public static string _tsg_1687 {
            get {
                return ResourceManager.GetString("_tsg_1687", resourceCulture);
            }
        }
        
        public static string _tsg_1688 {
            get {
                return ResourceManager.GetString("_tsg_1688", resourceCulture);
            }
        }
        
        public static string _tsg_1689 {
            get {
                return ResourceManager.GetString("_tsg_1689", resourceCulture);
            }
        }
        
        public static string _tsg_169 {
            get {
                return ResourceManager.GetString("_tsg_169", resourceCulture);
            }
        }
        
        public static string _tsg_1690 {
            get {
                return ResourceManager.GetString("_tsg_1690", resourceCulture);
            }
        }
        
        public static string _tsg_1691 {
            get {
                return ResourceManager.GetString("_tsg_1691", resourceCulture);
            }
        }
        
        public static string _tsg_1692 {
            get {
                return ResourceManager.GetString("_tsg_1692", resourceCulture);
            }
        }
        
        public static string _tsg_1693 {
            get {
                return ResourceManager.GetString("_tsg_1693", resourceCulture);
            }
        }
        
        public static string _tsg_1694 {
            get {
                return ResourceManager.GetString("_tsg_1694", resourceCulture);
            }
        }
        
        public static string _tsg_1695 {
            get {
                return ResourceManager.GetString("_tsg_1695", resourceCulture);
            }
        }
        
        public static string _tsg_1696 {
            get {
                return ResourceManager.GetString("_tsg_1696", resourceCulture);
            }
        }
        
        public static string _tsg_1697 {
            get {
                return ResourceManager.GetString("_tsg_1697", resourceCulture);
            }
        }
        
        public static string _tsg_1698 {
            get {
                return ResourceManager.GetString("_tsg_1698", resourceCulture);
            }
        }
        
        public static string _tsg_1699 {
            get {
                return ResourceManager.GetString("_tsg_1699", resourceCulture);
            }
        }
        
        public static string _tsg_17 {
            get {
                return ResourceManager.GetString("_tsg_17", resourceCulture);
            }
        }
        
        public static string _tsg_170 {
            get {
                return ResourceManager.GetString("_tsg_170", resourceCulture);
            }
        }
        
        public static string _tsg_1700 {
            get {
                return ResourceManager.GetString("_tsg_1700", resourceCulture);
            }
        }
        
        public static string _tsg_1701 {
            get {
                return ResourceManager.GetString("_tsg_1701", resourceCulture);
            }
        }
        
        public static string _tsg_1702 {
            get {
                return ResourceManager.GetString("_tsg_1702", resourceCulture);
            }
        }
        
        public static string _tsg_1703 {
            get {
                return ResourceManager.GetString("_tsg_1703", resourceCulture);
            }
        }
    }
}
