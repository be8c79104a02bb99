namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tsg_1704 {
            get {
                return ResourceManager.GetString("_tsg_1704", resourceCulture);
            }
        }
        
        public static string _tsg_1705 {
            get {
                return ResourceManager.GetString("_tsg_1705", resourceCulture);
            }
        }
        
        public static string _tsg_1706 {
            get {
                return ResourceManager.GetString("_tsg_1706", resourceCulture);
            }
        }
        
        public static string _tsg_1707 {
            get {
                return ResourceManager.GetString("_tsg_1707", resourceCulture);
            }
        }
        
        public static string _tsg_1708 {
            get {
                return ResourceManager.GetString("_tsg_1708", resourceCulture);
            }
        }
        
        public static string _tsg_1709 {
            get {
                return ResourceManager.GetString("_tsg_1709", resourceCulture);
            }
        }
        
        public static string _tsg_171 {
            get {
                return ResourceManager.GetString("_tsg_171", resourceCulture);
            }
        }
        
        public static string _tsg_1710 {
            get {
                return ResourceManager.GetString("_tsg_1710", resourceCulture);
            }
        }
        
        public static string _tsg_1711 {
            get {
                return ResourceManager.GetString("_tsg_1711", resourceCulture);
            }
        }
        
        public static string _tsg_1712 {
            get {
                return ResourceManager.GetString("_tsg_1712", resourceCulture);
            }
        }
        
        public static string _tsg_1713 {
            get {
                return ResourceManager.GetString("_tsg_1713", resourceCulture);
            }
        }
        
        public static string _tsg_1714 {
            get {
                return ResourceManager.GetString("_tsg_1714", resourceCulture);
            }
        }
        
        public static string _tsg_1715 {
            get {
                return ResourceManager.GetString("_tsg_1715", resourceCulture);
            }
        }
        
        public static string _tsg_1716 {
            get {
                return ResourceManager.GetString("_tsg_1716", resourceCulture);
            }
        }
        
        public static string _tsg_1717 {
            get {
                return ResourceManager.GetString("_tsg_1717", resourceCulture);
            }
        }
        
        public static string _tsg_1718 {
            get {
                return ResourceManager.GetString("_tsg_1718", resourceCulture);
            }
        }
        
        public static string _tsg_1719 {
            get {
                return ResourceManager.GetString("_tsg_1719", resourceCulture);
            }
        }
        
        public static string _tsg_172 {
            get {
                return ResourceManager.GetString("_tsg_172", resourceCulture);
            }
        }
        
        public static string _tsg_1720 {
            get {
                return ResourceManager.GetString("_tsg_1720", resourceCulture);
            }
        }
        
        public static string _tsg_1721 {
            get {
                return ResourceManager.GetString("_tsg_1721", resourceCulture);
            }
        }
        
        public static string _tsg_1722 {
            get {
                return ResourceManager.GetString("_tsg_1722", resourceCulture);
            }
        }
        
        public static string _tsg_1723 {
            get {
                return ResourceManager.GetString("_tsg_1723", resourceCulture);
            }
        }
        
        public static string _tsg_1724 {
            get {
                return ResourceManager.GetString("_tsg_1724", resourceCulture);
            }
        }
        
        public static string _tsg_1725 {
            get {
                return ResourceManager.GetString("_tsg_1725", resourceCulture);
            }
        }
        
        public static string _tsg_1726 {
            get {
                return ResourceManager.GetString("_tsg_1726", resourceCulture);
            }
        }
        
        public static string _tsg_1727 {
            get {
                return ResourceManager.GetString("_tsg_1727", resourceCulture);
            }
        }
        
        public static string _tsg_1728 {
            get {
                return ResourceManager.GetString("_tsg_1728", resourceCulture);
            }
        }
        
        public static string _tsg_1729 {
            get {
                return ResourceManager.GetString("_tsg_1729", resourceCulture);
            }
        }
        
        public static string _tsg_173 {
            get {
                return ResourceManager.GetString("_tsg_173", resourceCulture);
            }
        }
        
        public static string _tsg_1730 {
            get {
                return ResourceManager.GetString("_tsg_1730", resourceCulture);
            }
        }
        
        public static string _tsg_1731 {
            get {
                return ResourceManager.GetString("_tsg_1731", resourceCulture);
            }
        }
        
        public static string _tsg_1732 {
            get {
                return ResourceManager.GetString("_tsg_1732", resourceCulture);
            }
        }
        
        public static string _tsg_1733 {
            get {
                return ResourceManager.GetString("_tsg_1733", resourceCulture);
            }
        }
        
        public static string _tsg_1734 {
            get {
                return ResourceManager.GetString("_tsg_1734", resourceCulture);
            }
        }
        
        public static string _tsg_1735 {
            get {
                return ResourceManager.GetString("_tsg_1735", resourceCulture);
            }
        }
        
        public static string _tsg_1736 {
            get {
                return ResourceManager.GetString("_tsg_1736", resourceCulture);
            }
        }
        
        public static string _tsg_1737 {
            get {
                return ResourceManager.GetString("_tsg_1737", resourceCulture);
            }
        }
        
        public static string _tsg_1738 {
            get {
                return ResourceManager.GetString("_tsg_1738", resourceCulture);
            }
        }
        
        public static string _tsg_1739 {
            get {
                return ResourceManager.GetString("_tsg_1739", resourceCulture);
            }
        }
        
        public static string _tsg_174 {
            get {
                return ResourceManager.GetString("_tsg_174", resourceCulture);
            }
        }
        
        public static string _tsg_1740 {
            get {
                return ResourceManager.GetString("_tsg_1740", resourceCulture);
            }
        }
        
        public static string _tsg_1741 {
            get {
                return ResourceManager.GetString("_tsg_1741", resourceCulture);
            }
        }
        
        public static string _tsg_1742 {
            get {
                return ResourceManager.GetString("_tsg_1742", resourceCulture);
            }
        }
        
        public static string _tsg_1743 {
            get {
                return ResourceManager.GetString("_tsg_1743", resourceCulture);
            }
        }
        
        public static string _tsg_1744 {
            get {
                return ResourceManager.GetString("_tsg_1744", resourceCulture);
            }
        }
        
        public static string _tsg_1745 {
            get {
                return ResourceManager.GetString("_tsg_1745", resourceCulture);
            }
        }
        
        public static string _tsg_1746 {
            get {
                return ResourceManager.GetString("_tsg_1746", resourceCulture);
            }
        }
        
        public static string _tsg_1747 {
            get {
                return ResourceManager.GetString("_tsg_1747", resourceCulture);
            }
        }
        
        public static string _tsg_1748 {
            get {
                return ResourceManager.GetString("_tsg_1748", resourceCulture);
            }
        }
        
        public static string _tsg_1749 {
            get {
                return ResourceManager.GetString("_tsg_1749", resourceCulture);
            }
        }
        
        public static string _tsg_175 {
            get {
                return ResourceManager.GetString("_tsg_175", resourceCulture);
            }
        }
        
        public static string _tsg_1750 {
            get {
                return ResourceManager.GetString("_tsg_1750", resourceCulture);
            }
        }
        
        public static string _tsg_1751 {
            get {
                return ResourceManager.GetString("_tsg_1751", resourceCulture);
            }
        }
        
        public static string _tsg_1752 {
            get {
                return ResourceManager.GetString("_tsg_1752", resourceCulture);
            }
        }
        
        public static string _tsg_1753 {
            get {
                return ResourceManager.GetString("_tsg_1753", resourceCulture);
            }
        }
        
        public static string _tsg_1754 {
            get {
                return ResourceManager.GetString("_tsg_1754", resourceCulture);
            }
        }
        
        public static string _tsg_1755 {
            get {
                return ResourceManager.GetString("_tsg_1755", resourceCulture);
            }
        }
        
        public static string _tsg_1756 {
            get {
                return ResourceManager.GetString("_tsg_1756", resourceCulture);
            }
        }
        
        public static string _tsg_1757 {
            get {
                return ResourceManager.GetString("_tsg_1757", resourceCulture);
            }
        }
        
        public static string _tsg_1758 {
            get {
                return ResourceManager.GetString("_tsg_1758", resourceCulture);
            }
        }
        
        public static string _tsg_1759 {
            get {
                return ResourceManager.GetString("_tsg_1759", resourceCulture);
            }
        }
        
        public static string _tsg_176 {
            get {
                return ResourceManager.GetString("_tsg_176", resourceCulture);
            }
        }
        
        public static string _tsg_1760 {
            get {
                return ResourceManager.GetString("_tsg_1760", resourceCulture);
            }
        }
        
        public static string _tsg_1761 {
            get {
                return ResourceManager.GetString("_tsg_1761", resourceCulture);
            }
        }
        
        public static string _tsg_1762 {
            get {
                return ResourceManager.GetString("_tsg_1762", resourceCulture);
            }
        }
        
        public static string _tsg_1763 {
            get {
                return ResourceManager.GetString("_tsg_1763", resourceCulture);
            }
        }
        
        public static string _tsg_1764 {
            get {
                return ResourceManager.GetString("_tsg_1764", resourceCulture);
            }
        }
        
        public static string _tsg_1765 {
            get {
                return ResourceManager.GetString("_tsg_1765", resourceCulture);
            }
        }
        
        public static string _tsg_1766 {
            get {
                return ResourceManager.GetString("_tsg_1766", resourceCulture);
            }
        }
        
        public static string _tsg_1767 {
            get {
                return ResourceManager.GetString("_tsg_1767", resourceCulture);
            }
        }
        
        public static string _tsg_1768 {
            get {
                return ResourceManager.GetString("_tsg_1768", resourceCulture);
            }
        }
        
        public static string _tsg_1769 {
            get {
                return ResourceManager.GetString("_tsg_1769", resourceCulture);
            }
        }
        
        public static string _tsg_177 {
            get {
                return ResourceManager.GetString("_tsg_177", resourceCulture);
            }
        }
        
        public static string _tsg_1770 {
            get {
                return ResourceManager.GetString("_tsg_1770", resourceCulture);
            }
        }
        
        public static string _tsg_1771 {
            get {
                return ResourceManager.GetString("_tsg_1771", resourceCulture);
            }
        }
        
        public static string _tsg_1772 {
            get {
                return ResourceManager.GetString("_tsg_1772", resourceCulture);
            }
        }
        
        public static string _tsg_1773 {
            get {
                return ResourceManager.GetString("_tsg_1773", resourceCulture);
            }
        }
        
        public static string _tsg_1774 {
            get {
                return ResourceManager.GetString("_tsg_1774", resourceCulture);
            }
        }
        
        public static string _tsg_1775 {
            get {
                return ResourceManager.GetString("_tsg_1775", resourceCulture);
            }
        }
        
        public static string _tsg_1776 {
            get {
                return ResourceManager.GetString("_tsg_1776", resourceCulture);
            }
        }
        
        public static string _tsg_1777 {
            get {
                return ResourceManager.GetString("_tsg_1777", resourceCulture);
            }
        }
        
        public static string _tsg_1778 {
            get {
                return ResourceManager.GetString("_tsg_1778", resourceCulture);
            }
        }
        
        public static string _tsg_1779 {
            get {
                return ResourceManager.GetString("_tsg_1779", resourceCulture);
            }
        }
        
        public static string _tsg_178 {
            get {
                return ResourceManager.GetString("_tsg_178", resourceCulture);
            }
        }
        
        public static string _tsg_1780 {
            get {
                return ResourceManager.GetString("_tsg_1780", resourceCulture);
            }
        }
        
        public static string _tsg_1781 {
            get {
                return ResourceManager.GetString("_tsg_1781", resourceCulture);
            }
        }
        
        public static string _tsg_1782 {
            get {
                return ResourceManager.GetString("_tsg_1782", resourceCulture);
            }
        }
        
        public static string _tsg_1783 {
            get {
                return ResourceManager.GetString("_tsg_1783", resourceCulture);
            }
        }
        
        public static string _tsg_1784 {
            get {
                return ResourceManager.GetString("_tsg_1784", resourceCulture);
            }
        }
        
        public static string _tsg_1785 {
            get {
                return ResourceManager.GetString("_tsg_1785", resourceCulture);
            }
        }
        
        public static string _tsg_1786 {
            get {
                return ResourceManager.GetString("_tsg_1786", resourceCulture);
            }
        }
        
        public static string _tsg_1787 {
            get {
                return ResourceManager.GetString("_tsg_1787", resourceCulture);
            }
        }
        
        public static string _tsg_1788 {
            get {
                return ResourceManager.GetString("_tsg_1788", resourceCulture);
            }
        }
        
        public static string _tsg_1789 {
            get {
                return ResourceManager.GetString("_tsg_1789", resourceCulture);
            }
        }
        
        public static string _tsg_179 {
            get {
                return ResourceManager.GetString("_tsg_179", resourceCulture);
            }
        }
        
        public static string _tsg_1790 {
            get {
                return ResourceManager.GetString("_tsg_1790", resourceCulture);
            }
        }
        
        public static string _tsg_1791 {
            get {
                return ResourceManager.GetString("_tsg_1791", resourceCulture);
            }
        }
        
        public static string _tsg_1792 {
            get {
                return ResourceManager.GetString("_tsg_1792", resourceCulture);
            }
        }
        
        public static string _tsg_1793 {
            get {
                return ResourceManager.GetString("_tsg_1793", resourceCulture);
            }
        }
        
        public static string _tsg_1794 {
            get {
                return ResourceManager.GetString("_tsg_1794", resourceCulture);
            }
        }
        
        public static string _tsg_1795 {
            get {
                return ResourceManager.GetString("_tsg_1795", resourceCulture);
            }
        }
        
        public static string _tsg_1796 {
            get {
                return ResourceManager.GetString("_tsg_1796", resourceCulture);
            }
        }
        
        public static string _tsg_1797 {
            get {
                return ResourceManager.GetString("_tsg_1797", resourceCulture);
            }
        }
        
        public static string _tsg_1798 {
            get {
                return ResourceManager.GetString("_tsg_1798", resourceCulture);
            }
        }
        
        public static string _tsg_1799 {
            get {
                return ResourceManager.GetString("_tsg_1799", resourceCulture);
            }
        }
        
        public static string _tsg_18 {
            get {
                return ResourceManager.GetString("_tsg_18", resourceCulture);
            }
        }
        
        public static string _tsg_180 {
            get {
                return ResourceManager.GetString("_tsg_180", resourceCulture);
            }
        }
        
        public static string _tsg_1800 {
            get {
                return ResourceManager.GetString("_tsg_1800", resourceCulture);
            }
        }
        
        public static string _tsg_1801 {
            get {
                return ResourceManager.GetString("_tsg_1801", resourceCulture);
            }
        }
        
        public static string _tsg_1802 {
            get {
                return ResourceManager.GetString("_tsg_1802", resourceCulture);
            }
        }
        
        public static string _tsg_1803 {
            get {
                return ResourceManager.GetString("_tsg_1803", resourceCulture);
            }
        }
        
        public static string _tsg_1804 {
            get {
                return ResourceManager.GetString("_tsg_1804", resourceCulture);
            }
        }
        
        public static string _tsg_1805 {
            get {
                return ResourceManager.GetString("_tsg_1805", resourceCulture);
            }
        }
        
        public static string _tsg_1806 {
            get {
                return ResourceManager.GetString("_tsg_1806", resourceCulture);
            }
        }
        
        public static string _tsg_1807 {
            get {
                return ResourceManager.GetString("_tsg_1807", resourceCulture);
            }
        }
        
        public static string _tsg_1808 {
            get {
                return ResourceManager.GetString("_tsg_1808", resourceCulture);
            }
        }
        
        public static string _tsg_1809 {
            get {
                return ResourceManager.GetString("_tsg_1809", resourceCulture);
            }
        }
        
        public static string _tsg_181 {
            get {
                return ResourceManager.GetString("_tsg_181", resourceCulture);
            }
        }
        
        public static string _tsg_1810 {
            get {
                return ResourceManager.GetString("_tsg_1810", resourceCulture);
            }
        }
        
        public static string _tsg_1811 {
            get {
                return ResourceManager.GetString("_tsg_1811", resourceCulture);
            }
        }
        
        public static string _tsg_1812 {
            get {
                return ResourceManager.GetString("_tsg_1812", resourceCulture);
            }
        }
        
        public static string _tsg_1813 {
            get {
                return ResourceManager.GetString("_tsg_1813", resourceCulture);
            }
        }
        
        public static string _tsg_1814 {
            get {
                return ResourceManager.GetString("_tsg_1814", resourceCulture);
            }
        }
        
        public static string _tsg_1815 {
            get {
                return ResourceManager.GetString("_tsg_1815", resourceCulture);
            }
        }
        
        public static string _tsg_1816 {
            get {
                return ResourceManager.GetString("_tsg_1816", resourceCulture);
            }
        }
        
        public static string _tsg_1817 {
            get {
                return ResourceManager.GetString("_tsg_1817", resourceCulture);
            }
        }
        
        public static string _tsg_1818 {
            get {
                return ResourceManager.GetString("_tsg_1818", resourceCulture);
            }
        }
        
        public static string _tsg_1819 {
            get {
                return ResourceManager.GetString("_tsg_1819", resourceCulture);
            }
        }
        
        public static string _tsg_182 {
            get {
                return ResourceManager.GetString("_tsg_182", resourceCulture);
            }
        }
        
        public static string _tsg_1820 {
            get {
                return ResourceManager.GetString("_tsg_1820", resourceCulture);
            }
        }
        
        public static string _tsg_1821 {
            get {
                return ResourceManager.GetString("_tsg_1821", resourceCulture);
            }
        }
        
        public static string _tsg_1822 {
            get {
                return ResourceManager.GetString("_tsg_1822", resourceCulture);
            }
        }
        
        public static string _tsg_1823 {
            get {
                return ResourceManager.GetString("_tsg_1823", resourceCulture);
            }
        }
        
        public static string _tsg_1824 {
            get {
                return ResourceManager.GetString("_tsg_1824", resourceCulture);
            }
        }
        
        public static string _tsg_1825 {
            get {
                return ResourceManager.GetString("_tsg_1825", resourceCulture);
            }
        }
        
        public static string _tsg_1826 {
            get {
                return ResourceManager.GetString("_tsg_1826", resourceCulture);
            }
        }
        
        public static string _tsg_1827 {
            get {
                return ResourceManager.GetString("_tsg_1827", resourceCulture);
            }
        }
        
        public static string _tsg_1828 {
            get {
                return ResourceManager.GetString("_tsg_1828", resourceCulture);
            }
        }
        
        public static string _tsg_1829 {
            get {
                return ResourceManager.GetString("_tsg_1829", resourceCulture);
            }
        }
        
        public static string _tsg_183 {
            get {
                return ResourceManager.GetString("_tsg_183", resourceCulture);
            }
        }
        
        public static string _tsg_1830 {
            get {
                return ResourceManager.GetString("_tsg_1830", resourceCulture);
            }
        }
        
        public static string _tsg_1831 {
            get {
                return ResourceManager.GetString("_tsg_1831", resourceCulture);
            }
        }
        
        public static string _tsg_1832 {
            get {
                return ResourceManager.GetString("_tsg_1832", resourceCulture);
            }
        }
        
        public static string _tsg_1833 {
            get {
                return ResourceManager.GetString("_tsg_1833", resourceCulture);
            }
        }
        
        public static string _tsg_1834 {
            get {
                return ResourceManager.GetString("_tsg_1834", resourceCulture);
            }
        }
        
        public static string _tsg_1835 {
            get {
                return ResourceManager.GetString("_tsg_1835", resourceCulture);
            }
        }
        
        public static string _tsg_1836 {
            get {
                return ResourceManager.GetString("_tsg_1836", resourceCulture);
            }
        }
        
        public static string _tsg_1837 {
            get {
                return ResourceManager.GetString("_tsg_1837", resourceCulture);
            }
        }
        
        public static string _tsg_1838 {
            get {
                return ResourceManager.GetString("_tsg_1838", resourceCulture);
            }
        }
        
        public static string _tsg_1839 {
            get {
                return ResourceManager.GetString("_tsg_1839", resourceCulture);
            }
        }
        
        public static string _tsg_184 {
            get {
                return ResourceManager.GetString("_tsg_184", resourceCulture);
            }
        }
        
        public static string _tsg_1840 {
            get {
                return ResourceManager.GetString("_tsg_1840", resourceCulture);
            }
        }
        
        public static string _tsg_1841 {
            get {
                return ResourceManager.GetString("_tsg_1841", resourceCulture);
            }
        }
        
        public static string _tsg_1842 {
            get {
                return ResourceManager.GetString("_tsg_1842", resourceCulture);
            }
        }
        
        public static string _tsg_1843 {
            get {
                return ResourceManager.GetString("_tsg_1843", resourceCulture);
            }
        }
        
        public static string _tsg_1844 {
            get {
                return ResourceManager.GetString("_tsg_1844", resourceCulture);
            }
        }
        
        public static string _tsg_1845 {
            get {
                return ResourceManager.GetString("_tsg_1845", resourceCulture);
            }
        }
        
        public static string _tsg_1846 {
            get {
                return ResourceManager.GetString("_tsg_1846", resourceCulture);
            }
        }
        
        public static string _tsg_1847 {
            get {
                return ResourceManager.GetString("_tsg_1847", resourceCulture);
            }
        }
        
        public static string _tsg_1848 {
            get {
                return ResourceManager.GetString("_tsg_1848", resourceCulture);
            }
        }
        
        public static string _tsg_1849 {
            get {
                return ResourceManager.GetString("_tsg_1849", resourceCulture);
            }
        }
        
        public static string _tsg_185 {
            get {
                return ResourceManager.GetString("_tsg_185", resourceCulture);
            }
        }
        
        public static string _tsg_1850 {
            get {
                return ResourceManager.GetString("_tsg_1850", resourceCulture);
            }
        }
        
        public static string _tsg_1851 {
            get {
                return ResourceManager.GetString("_tsg_1851", resourceCulture);
            }
        }
        
        public static string _tsg_1852 {
            get {
                return ResourceManager.GetString("_tsg_1852", resourceCulture);
            }
        }
        
        public static string _tsg_1853 {
            get {
                return ResourceManager.GetString("_tsg_1853", resourceCulture);
            }
        }
        
        public static string _tsg_1854 {
            get {
                return ResourceManager.GetString("_tsg_1854", resourceCulture);
            }
        }
        
        public static string _tsg_1855 {
            get {
                return ResourceManager.GetString("_tsg_1855", resourceCulture);
            }
        }
        
        public static string _tsg_1856 {
            get {
                return ResourceManager.GetString("_tsg_1856", resourceCulture);
            }
        }
        
        public static string _tsg_1857 {
            get {
                return ResourceManager.GetString("_tsg_1857", resourceCulture);
            }
        }
        
        public static string _tsg_1858 {
            get {
                return ResourceManager.GetString("_tsg_1858", resourceCulture);
            }
        }
        
        public static string _tsg_1859 {
            get {
                return ResourceManager.GetString("_tsg_1859", resourceCulture);
            }
        }
        
        public static string _tsg_186 {
            get {
                return ResourceManager.GetString("_tsg_186", resourceCulture);
            }
        }
        
        public static string _tsg_1860 {
            get {
                return ResourceManager.GetString("_tsg_1860", resourceCulture);
            }
        }
        
        public static string _tsg_1861 {
            get {
                return ResourceManager.GetString("_tsg_1861", resourceCulture);
            }
        }
        
        public static string _tsg_1862 {
            get {
                return ResourceManager.GetString("_tsg_1862", resourceCulture);
            }
        }
        
        public static string _tsg_1863 {
            get {
                return ResourceManager.GetString("_tsg_1863", resourceCulture);
            }
        }
        
        public static string _tsg_1864 {
            get {
                return ResourceManager.GetString("_tsg_1864", resourceCulture);
            }
        }
        
        public static string _tsg_1865 {
            get {
                return ResourceManager.GetString("_tsg_1865", resourceCulture);
            }
        }
        
        public static string _tsg_1866 {
            get {
                return ResourceManager.GetString("_tsg_1866", resourceCulture);
            }
        }
        
        public static string _tsg_1867 {
            get {
                return ResourceManager.GetString("_tsg_1867", resourceCulture);
            }
        }
        
        public static string _tsg_1868 {
            get {
                return ResourceManager.GetString("_tsg_1868", resourceCulture);
            }
        }
        
        public static string _tsg_1869 {
            get {
                return ResourceManager.GetString("_tsg_1869", resourceCulture);
            }
        }
        
        public static string _tsg_187 {
            get {
                return ResourceManager.GetString("_tsg_187", resourceCulture);
            }
        }
        
        public static string _tsg_1870 {
            get {
                return ResourceManager.GetString("_tsg_1870", resourceCulture);
            }
        }
        
        public static string _tsg_1871 {
            get {
                return ResourceManager.GetString("_tsg_1871", resourceCulture);
            }
        }
        
        public static string _tsg_1872 {
            get {
                return ResourceManager.GetString("_tsg_1872", resourceCulture);
            }
        }
        
        public static string _tsg_1873 {
            get {
                return ResourceManager.GetString("_tsg_1873", resourceCulture);
            }
        }
        
        public static string _tsg_1874 {
            get {
                return ResourceManager.GetString("_tsg_1874", resourceCulture);
            }
        }
        
        public static string _tsg_1875 {
            get {
                return ResourceManager.GetString("_tsg_1875", resourceCulture);
            }
        }
        
        public static string _tsg_1876 {
            get {
                return ResourceManager.GetString("_tsg_1876", resourceCulture);
            }
        }
        
        public static string _tsg_1877 {
            get {
                return ResourceManager.GetString("_tsg_1877", resourceCulture);
            }
        }
        
        public static string _tsg_1878 {
            get {
                return ResourceManager.GetString("_tsg_1878", resourceCulture);
            }
        }
        
        public static string _tsg_1880 {
            get {
                return ResourceManager.GetString("_tsg_1880", resourceCulture);
            }
        }
        
        public static string _tsg_1881 {
            get {
                return ResourceManager.GetString("_tsg_1881", resourceCulture);
            }
        }
        
        public static string _tsg_1882 {
            get {
                return ResourceManager.GetString("_tsg_1882", resourceCulture);
            }
        }
        
        public static string _tsg_1883 {
            get {
                return ResourceManager.GetString("_tsg_1883", resourceCulture);
            }
        }
        
        public static string _tsg_1884 {
            get {
                return ResourceManager.GetString("_tsg_1884", resourceCulture);
            }
        }
        
        public static string _tsg_1885 {
            get {
                return ResourceManager.GetString("_tsg_1885", resourceCulture);
            }
        }
        
        public static string _tsg_1886 {
            get {
                return ResourceManager.GetString("_tsg_1886", resourceCulture);
            }
        }
        
        public static string _tsg_1887 {
            get {
                return ResourceManager.GetString("_tsg_1887", resourceCulture);
            }
        }
        
        public static string _tsg_1888 {
            get {
                return ResourceManager.GetString("_tsg_1888", resourceCulture);
            }
        }
        
        public static string _tsg_1889 {
            get {
                return ResourceManager.GetString("_tsg_1889", resourceCulture);
            }
        }
        
        public static string _tsg_188 {
            get {
                return ResourceManager.GetString("_tsg_188", resourceCulture);
            }
        }
        
        public static string _tsg_189 {
            get {
                return ResourceManager.GetString("_tsg_189", resourceCulture);
            }
        }
        
        public static string _tsg_1890 {
            get {
                return ResourceManager.GetString("_tsg_1890", resourceCulture);
            }
        }
        
        public static string _tsg_1891 {
            get {
                return ResourceManager.GetString("_tsg_1891", resourceCulture);
            }
        }
        
        public static string _tsg_1892 {
            get {
                return ResourceManager.GetString("_tsg_1892", resourceCulture);
            }
        }
        
        public static string _tsg_1893 {
            get {
                return ResourceManager.GetString("_tsg_1893", resourceCulture);
            }
        }
        
        public static string _tsg_1894 {
            get {
                return ResourceManager.GetString("_tsg_1894", resourceCulture);
            }
        }
        
        public static string _tsg_1895 {
            get {
                return ResourceManager.GetString("_tsg_1895", resourceCulture);
            }
        }
        
        public static string _tsg_1896 {
            get {
                return ResourceManager.GetString("_tsg_1896", resourceCulture);
            }
        }
        
        public static string _tsg_1897 {
            get {
                return ResourceManager.GetString("_tsg_1897", resourceCulture);
            }
        }
        
        public static string _tsg_1898 {
            get {
                return ResourceManager.GetString("_tsg_1898", resourceCulture);
            }
        }
        
        public static string _tsg_1899 {
            get {
                return ResourceManager.GetString("_tsg_1899", resourceCulture);
            }
        }
        
        public static string _tsg_19 {
            get {
                return ResourceManager.GetString("_tsg_19", resourceCulture);
            }
        }
        
        public static string _tsg_190 {
            get {
                return ResourceManager.GetString("_tsg_190", resourceCulture);
            }
        }
        
        public static string _tsg_1900 {
            get {
                return ResourceManager.GetString("_tsg_1900", resourceCulture);
            }
        }
        
        public static string _tsg_1901 {
            get {
                return ResourceManager.GetString("_tsg_1901", resourceCulture);
            }
        }
        
        public static string _tsg_1902 {
            get {
                return ResourceManager.GetString("_tsg_1902", resourceCulture);
            }
        }
        
        public static string _tsg_1903 {
            get {
                return ResourceManager.GetString("_tsg_1903", resourceCulture);
            }
        }
        
        public static string _tsg_1904 {
            get {
                return ResourceManager.GetString("_tsg_1904", resourceCulture);
            }
        }
        
        public static string _tsg_1905 {
            get {
                return ResourceManager.GetString("_tsg_1905", resourceCulture);
            }
        }
        
        public static string _tsg_1906 {
            get {
                return ResourceManager.GetString("_tsg_1906", resourceCulture);
            }
        }
        
        public static string _tsg_1907 {
            get {
                return ResourceManager.GetString("_tsg_1907", resourceCulture);
            }
        }
        
        public static string _tsg_1908 {
            get {
                return ResourceManager.GetString("_tsg_1908", resourceCulture);
            }
        }
        
        public static string _tsg_1909 {
            get {
                return ResourceManager.GetString("_tsg_1909", resourceCulture);
            }
        }
        
        public static string _tsg_191 {
            get {
                return ResourceManager.GetString("_tsg_191", resourceCulture);
            }
        }
        
        public static string _tsg_1910 {
            get {
                return ResourceManager.GetString("_tsg_1910", resourceCulture);
            }
        }
        
        public static string _tsg_1911 {
            get {
                return ResourceManager.GetString("_tsg_1911", resourceCulture);
            }
        }
        
        public static string _tsg_1912 {
            get {
                return ResourceManager.GetString("_tsg_1912", resourceCulture);
            }
        }
        
        public static string _tsg_1913 {
            get {
                return ResourceManager.GetString("_tsg_1913", resourceCulture);
            }
        }
        
        public static string _tsg_1914 {
            get {
                return ResourceManager.GetString("_tsg_1914", resourceCulture);
            }
        }
        
        public static string _tsg_1915 {
            get {
                return ResourceManager.GetString("_tsg_1915", resourceCulture);
            }
        }
        
        public static string _tsg_1916 {
            get {
                return ResourceManager.GetString("_tsg_1916", resourceCulture);
            }
        }
        
        public static string _tsg_1917 {
            get {
                return ResourceManager.GetString("_tsg_1917", resourceCulture);
            }
        }
        
        public static string _tsg_1918 {
            get {
                return ResourceManager.GetString("_tsg_1918", resourceCulture);
            }
        }
        
        public static string _tsg_192 {
            get {
                return ResourceManager.GetString("_tsg_192", resourceCulture);
            }
        }
        
        public static string _tsg_1920 {
            get {
                return ResourceManager.GetString("_tsg_1920", resourceCulture);
            }
        }
        
        public static string _tsg_1921 {
            get {
                return ResourceManager.GetString("_tsg_1921", resourceCulture);
            }
        }
        
        public static string _tsg_1922 {
            get {
                return ResourceManager.GetString("_tsg_1922", resourceCulture);
            }
        }
        
        public static string _tsg_1923 {
            get {
                return ResourceManager.GetString("_tsg_1923", resourceCulture);
            }
        }
        
        public static string _tsg_1924 {
            get {
                return ResourceManager.GetString("_tsg_1924", resourceCulture);
            }
        }
        
        public static string _tsg_1925 {
            get {
                return ResourceManager.GetString("_tsg_1925", resourceCulture);
            }
        }
        
        public static string _tsg_1926 {
            get {
                return ResourceManager.GetString("_tsg_1926", resourceCulture);
            }
        }
        
        public static string _tsg_1927 {
            get {
                return ResourceManager.GetString("_tsg_1927", resourceCulture);
            }
        }
        
        public static string _tsg_1928 {
            get {
                return ResourceManager.GetString("_tsg_1928", resourceCulture);
            }
        }
        
        public static string _tsg_1929 {
            get {
                return ResourceManager.GetString("_tsg_1929", resourceCulture);
            }
        }
        
        public static string _tsg_193 {
            get {
                return ResourceManager.GetString("_tsg_193", resourceCulture);
            }
        }
    }
}
