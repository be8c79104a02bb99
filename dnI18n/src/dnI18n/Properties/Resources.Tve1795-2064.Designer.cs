namespace dnI18n.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string _tve_1795 {
            get {
                return ResourceManager.GetString("_tve_1795", resourceCulture);
            }
        }
        
        public static string _tve_1796 {
            get {
                return ResourceManager.GetString("_tve_1796", resourceCulture);
            }
        }
        
        public static string _tve_18 {
            get {
                return ResourceManager.GetString("_tve_18", resourceCulture);
            }
        }
        
        public static string _tve_180 {
            get {
                return ResourceManager.GetString("_tve_180", resourceCulture);
            }
        }
        
        public static string _tve_1802 {
            get {
                return ResourceManager.GetString("_tve_1802", resourceCulture);
            }
        }
        
        public static string _tve_1803 {
            get {
                return ResourceManager.GetString("_tve_1803", resourceCulture);
            }
        }
        
        public static string _tve_1804 {
            get {
                return ResourceManager.GetString("_tve_1804", resourceCulture);
            }
        }
        
        public static string _tve_1805 {
            get {
                return ResourceManager.GetString("_tve_1805", resourceCulture);
            }
        }
        
        public static string _tve_1806 {
            get {
                return ResourceManager.GetString("_tve_1806", resourceCulture);
            }
        }
        
        public static string _tve_1807 {
            get {
                return ResourceManager.GetString("_tve_1807", resourceCulture);
            }
        }
        
        public static string _tve_1808 {
            get {
                return ResourceManager.GetString("_tve_1808", resourceCulture);
            }
        }
        
        public static string _tve_1809 {
            get {
                return ResourceManager.GetString("_tve_1809", resourceCulture);
            }
        }
        
        public static string _tve_181 {
            get {
                return ResourceManager.GetString("_tve_181", resourceCulture);
            }
        }
        
        public static string _tve_1810 {
            get {
                return ResourceManager.GetString("_tve_1810", resourceCulture);
            }
        }
        
        public static string _tve_1811 {
            get {
                return ResourceManager.GetString("_tve_1811", resourceCulture);
            }
        }
        
        public static string _tve_1812 {
            get {
                return ResourceManager.GetString("_tve_1812", resourceCulture);
            }
        }
        
        public static string _tve_1813 {
            get {
                return ResourceManager.GetString("_tve_1813", resourceCulture);
            }
        }
        
        public static string _tve_1814 {
            get {
                return ResourceManager.GetString("_tve_1814", resourceCulture);
            }
        }
        
        public static string _tve_1815 {
            get {
                return ResourceManager.GetString("_tve_1815", resourceCulture);
            }
        }
        
        public static string _tve_1816 {
            get {
                return ResourceManager.GetString("_tve_1816", resourceCulture);
            }
        }
        
        public static string _tve_1817 {
            get {
                return ResourceManager.GetString("_tve_1817", resourceCulture);
            }
        }
        
        public static string _tve_1818 {
            get {
                return ResourceManager.GetString("_tve_1818", resourceCulture);
            }
        }
        
        public static string _tve_1819 {
            get {
                return ResourceManager.GetString("_tve_1819", resourceCulture);
            }
        }
        
        public static string _tve_182 {
            get {
                return ResourceManager.GetString("_tve_182", resourceCulture);
            }
        }
        
        public static string _tve_1820 {
            get {
                return ResourceManager.GetString("_tve_1820", resourceCulture);
            }
        }
        
        public static string _tve_1821 {
            get {
                return ResourceManager.GetString("_tve_1821", resourceCulture);
            }
        }
        
        public static string _tve_1822 {
            get {
                return ResourceManager.GetString("_tve_1822", resourceCulture);
            }
        }
        
        public static string _tve_1823 {
            get {
                return ResourceManager.GetString("_tve_1823", resourceCulture);
            }
        }
        
        public static string _tve_1824 {
            get {
                return ResourceManager.GetString("_tve_1824", resourceCulture);
            }
        }
        
        public static string _tve_1825 {
            get {
                return ResourceManager.GetString("_tve_1825", resourceCulture);
            }
        }
        
        public static string _tve_1826 {
            get {
                return ResourceManager.GetString("_tve_1826", resourceCulture);
            }
        }
        
        public static string _tve_1827 {
            get {
                return ResourceManager.GetString("_tve_1827", resourceCulture);
            }
        }
        
        public static string _tve_1828 {
            get {
                return ResourceManager.GetString("_tve_1828", resourceCulture);
            }
        }
        
        public static string _tve_1829 {
            get {
                return ResourceManager.GetString("_tve_1829", resourceCulture);
            }
        }
        
        public static string _tve_183 {
            get {
                return ResourceManager.GetString("_tve_183", resourceCulture);
            }
        }
        
        public static string _tve_1830 {
            get {
                return ResourceManager.GetString("_tve_1830", resourceCulture);
            }
        }
        
        public static string _tve_1833 {
            get {
                return ResourceManager.GetString("_tve_1833", resourceCulture);
            }
        }
        
        public static string _tve_1834 {
            get {
                return ResourceManager.GetString("_tve_1834", resourceCulture);
            }
        }
        
        public static string _tve_184 {
            get {
                return ResourceManager.GetString("_tve_184", resourceCulture);
            }
        }
        
        public static string _tve_1840 {
            get {
                return ResourceManager.GetString("_tve_1840", resourceCulture);
            }
        }
        
        public static string _tve_1844 {
            get {
                return ResourceManager.GetString("_tve_1844", resourceCulture);
            }
        }
        
        public static string _tve_1845 {
            get {
                return ResourceManager.GetString("_tve_1845", resourceCulture);
            }
        }
        
        public static string _tve_1846 {
            get {
                return ResourceManager.GetString("_tve_1846", resourceCulture);
            }
        }
        
        public static string _tve_1847 {
            get {
                return ResourceManager.GetString("_tve_1847", resourceCulture);
            }
        }
        
        public static string _tve_1848 {
            get {
                return ResourceManager.GetString("_tve_1848", resourceCulture);
            }
        }
        
        public static string _tve_1849 {
            get {
                return ResourceManager.GetString("_tve_1849", resourceCulture);
            }
        }
        
        public static string _tve_185 {
            get {
                return ResourceManager.GetString("_tve_185", resourceCulture);
            }
        }
        
        public static string _tve_1850 {
            get {
                return ResourceManager.GetString("_tve_1850", resourceCulture);
            }
        }
        
        public static string _tve_1851 {
            get {
                return ResourceManager.GetString("_tve_1851", resourceCulture);
            }
        }
        
        public static string _tve_1852 {
            get {
                return ResourceManager.GetString("_tve_1852", resourceCulture);
            }
        }
        
        public static string _tve_1853 {
            get {
                return ResourceManager.GetString("_tve_1853", resourceCulture);
            }
        }
        
        public static string _tve_1854 {
            get {
                return ResourceManager.GetString("_tve_1854", resourceCulture);
            }
        }
        
        public static string _tve_1855 {
            get {
                return ResourceManager.GetString("_tve_1855", resourceCulture);
            }
        }
        
        public static string _tve_1856 {
            get {
                return ResourceManager.GetString("_tve_1856", resourceCulture);
            }
        }
        
        public static string _tve_1857 {
            get {
                return ResourceManager.GetString("_tve_1857", resourceCulture);
            }
        }
        
        public static string _tve_1858 {
            get {
                return ResourceManager.GetString("_tve_1858", resourceCulture);
            }
        }
        
        public static string _tve_1859 {
            get {
                return ResourceManager.GetString("_tve_1859", resourceCulture);
            }
        }
        
        public static string _tve_186 {
            get {
                return ResourceManager.GetString("_tve_186", resourceCulture);
            }
        }
        
        public static string _tve_1860 {
            get {
                return ResourceManager.GetString("_tve_1860", resourceCulture);
            }
        }
        
        public static string _tve_1861 {
            get {
                return ResourceManager.GetString("_tve_1861", resourceCulture);
            }
        }
        
        public static string _tve_1863 {
            get {
                return ResourceManager.GetString("_tve_1863", resourceCulture);
            }
        }
        
        public static string _tve_1864 {
            get {
                return ResourceManager.GetString("_tve_1864", resourceCulture);
            }
        }
        
        public static string _tve_1865 {
            get {
                return ResourceManager.GetString("_tve_1865", resourceCulture);
            }
        }
        
        public static string _tve_1866 {
            get {
                return ResourceManager.GetString("_tve_1866", resourceCulture);
            }
        }
        
        public static string _tve_1867 {
            get {
                return ResourceManager.GetString("_tve_1867", resourceCulture);
            }
        }
        
        public static string _tve_1868 {
            get {
                return ResourceManager.GetString("_tve_1868", resourceCulture);
            }
        }
        
        public static string _tve_1869 {
            get {
                return ResourceManager.GetString("_tve_1869", resourceCulture);
            }
        }
        
        public static string _tve_187 {
            get {
                return ResourceManager.GetString("_tve_187", resourceCulture);
            }
        }
        
        public static string _tve_1870 {
            get {
                return ResourceManager.GetString("_tve_1870", resourceCulture);
            }
        }
        
        public static string _tve_1871 {
            get {
                return ResourceManager.GetString("_tve_1871", resourceCulture);
            }
        }
        
        public static string _tve_1872 {
            get {
                return ResourceManager.GetString("_tve_1872", resourceCulture);
            }
        }
        
        public static string _tve_1873 {
            get {
                return ResourceManager.GetString("_tve_1873", resourceCulture);
            }
        }
        
        public static string _tve_1874 {
            get {
                return ResourceManager.GetString("_tve_1874", resourceCulture);
            }
        }
        
        public static string _tve_1875 {
            get {
                return ResourceManager.GetString("_tve_1875", resourceCulture);
            }
        }
        
        public static string _tve_1876 {
            get {
                return ResourceManager.GetString("_tve_1876", resourceCulture);
            }
        }
        
        public static string _tve_1877 {
            get {
                return ResourceManager.GetString("_tve_1877", resourceCulture);
            }
        }
        
        public static string _tve_1878 {
            get {
                return ResourceManager.GetString("_tve_1878", resourceCulture);
            }
        }
        
        public static string _tve_1879 {
            get {
                return ResourceManager.GetString("_tve_1879", resourceCulture);
            }
        }
        
        public static string _tve_188 {
            get {
                return ResourceManager.GetString("_tve_188", resourceCulture);
            }
        }
        
        public static string _tve_1880 {
            get {
                return ResourceManager.GetString("_tve_1880", resourceCulture);
            }
        }
        
        public static string _tve_1881 {
            get {
                return ResourceManager.GetString("_tve_1881", resourceCulture);
            }
        }
        
        public static string _tve_1882 {
            get {
                return ResourceManager.GetString("_tve_1882", resourceCulture);
            }
        }
        
        public static string _tve_1883 {
            get {
                return ResourceManager.GetString("_tve_1883", resourceCulture);
            }
        }
        
        public static string _tve_1884 {
            get {
                return ResourceManager.GetString("_tve_1884", resourceCulture);
            }
        }
        
        public static string _tve_1885 {
            get {
                return ResourceManager.GetString("_tve_1885", resourceCulture);
            }
        }
        
        public static string _tve_1886 {
            get {
                return ResourceManager.GetString("_tve_1886", resourceCulture);
            }
        }
        
        public static string _tve_1887 {
            get {
                return ResourceManager.GetString("_tve_1887", resourceCulture);
            }
        }
        
        public static string _tve_1888 {
            get {
                return ResourceManager.GetString("_tve_1888", resourceCulture);
            }
        }
        
        public static string _tve_1889 {
            get {
                return ResourceManager.GetString("_tve_1889", resourceCulture);
            }
        }
        
        public static string _tve_189 {
            get {
                return ResourceManager.GetString("_tve_189", resourceCulture);
            }
        }
        
        public static string _tve_1890 {
            get {
                return ResourceManager.GetString("_tve_1890", resourceCulture);
            }
        }
        
        public static string _tve_1891 {
            get {
                return ResourceManager.GetString("_tve_1891", resourceCulture);
            }
        }
        
        public static string _tve_1892 {
            get {
                return ResourceManager.GetString("_tve_1892", resourceCulture);
            }
        }
        
        public static string _tve_1893 {
            get {
                return ResourceManager.GetString("_tve_1893", resourceCulture);
            }
        }
        
        public static string _tve_1894 {
            get {
                return ResourceManager.GetString("_tve_1894", resourceCulture);
            }
        }
        
        public static string _tve_1895 {
            get {
                return ResourceManager.GetString("_tve_1895", resourceCulture);
            }
        }
        
        public static string _tve_1896 {
            get {
                return ResourceManager.GetString("_tve_1896", resourceCulture);
            }
        }
        
        public static string _tve_1897 {
            get {
                return ResourceManager.GetString("_tve_1897", resourceCulture);
            }
        }
        
        public static string _tve_1898 {
            get {
                return ResourceManager.GetString("_tve_1898", resourceCulture);
            }
        }
        
        public static string _tve_1899 {
            get {
                return ResourceManager.GetString("_tve_1899", resourceCulture);
            }
        }
        
        public static string _tve_19 {
            get {
                return ResourceManager.GetString("_tve_19", resourceCulture);
            }
        }
        
        public static string _tve_190 {
            get {
                return ResourceManager.GetString("_tve_190", resourceCulture);
            }
        }
        
        public static string _tve_1900 {
            get {
                return ResourceManager.GetString("_tve_1900", resourceCulture);
            }
        }
        
        public static string _tve_1901 {
            get {
                return ResourceManager.GetString("_tve_1901", resourceCulture);
            }
        }
        
        public static string _tve_1902 {
            get {
                return ResourceManager.GetString("_tve_1902", resourceCulture);
            }
        }
        
        public static string _tve_1903 {
            get {
                return ResourceManager.GetString("_tve_1903", resourceCulture);
            }
        }
        
        public static string _tve_1904 {
            get {
                return ResourceManager.GetString("_tve_1904", resourceCulture);
            }
        }
        
        public static string _tve_1905 {
            get {
                return ResourceManager.GetString("_tve_1905", resourceCulture);
            }
        }
        
        public static string _tve_1906 {
            get {
                return ResourceManager.GetString("_tve_1906", resourceCulture);
            }
        }
        
        public static string _tve_1907 {
            get {
                return ResourceManager.GetString("_tve_1907", resourceCulture);
            }
        }
        
        public static string _tve_1908 {
            get {
                return ResourceManager.GetString("_tve_1908", resourceCulture);
            }
        }
        
        public static string _tve_1909 {
            get {
                return ResourceManager.GetString("_tve_1909", resourceCulture);
            }
        }
        
        public static string _tve_191 {
            get {
                return ResourceManager.GetString("_tve_191", resourceCulture);
            }
        }
        
        public static string _tve_1910 {
            get {
                return ResourceManager.GetString("_tve_1910", resourceCulture);
            }
        }
        
        public static string _tve_1911 {
            get {
                return ResourceManager.GetString("_tve_1911", resourceCulture);
            }
        }
        
        public static string _tve_1912 {
            get {
                return ResourceManager.GetString("_tve_1912", resourceCulture);
            }
        }
        
        public static string _tve_1913 {
            get {
                return ResourceManager.GetString("_tve_1913", resourceCulture);
            }
        }
        
        public static string _tve_1914 {
            get {
                return ResourceManager.GetString("_tve_1914", resourceCulture);
            }
        }
        
        public static string _tve_1915 {
            get {
                return ResourceManager.GetString("_tve_1915", resourceCulture);
            }
        }
        
        public static string _tve_1916 {
            get {
                return ResourceManager.GetString("_tve_1916", resourceCulture);
            }
        }
        
        public static string _tve_1917 {
            get {
                return ResourceManager.GetString("_tve_1917", resourceCulture);
            }
        }
        
        public static string _tve_192 {
            get {
                return ResourceManager.GetString("_tve_192", resourceCulture);
            }
        }
        
        public static string _tve_1922 {
            get {
                return ResourceManager.GetString("_tve_1922", resourceCulture);
            }
        }
        
        public static string _tve_1924 {
            get {
                return ResourceManager.GetString("_tve_1924", resourceCulture);
            }
        }
        
        public static string _tve_1925 {
            get {
                return ResourceManager.GetString("_tve_1925", resourceCulture);
            }
        }
        
        public static string _tve_1926 {
            get {
                return ResourceManager.GetString("_tve_1926", resourceCulture);
            }
        }
        
        public static string _tve_1927 {
            get {
                return ResourceManager.GetString("_tve_1927", resourceCulture);
            }
        }
        
        public static string _tve_1928 {
            get {
                return ResourceManager.GetString("_tve_1928", resourceCulture);
            }
        }
        
        public static string _tve_1929 {
            get {
                return ResourceManager.GetString("_tve_1929", resourceCulture);
            }
        }
        
        public static string _tve_193 {
            get {
                return ResourceManager.GetString("_tve_193", resourceCulture);
            }
        }
        
        public static string _tve_1930 {
            get {
                return ResourceManager.GetString("_tve_1930", resourceCulture);
            }
        }
        
        public static string _tve_1931 {
            get {
                return ResourceManager.GetString("_tve_1931", resourceCulture);
            }
        }
        
        public static string _tve_1932 {
            get {
                return ResourceManager.GetString("_tve_1932", resourceCulture);
            }
        }
        
        public static string _tve_1934 {
            get {
                return ResourceManager.GetString("_tve_1934", resourceCulture);
            }
        }
        
        public static string _tve_1935 {
            get {
                return ResourceManager.GetString("_tve_1935", resourceCulture);
            }
        }
        
        public static string _tve_1936 {
            get {
                return ResourceManager.GetString("_tve_1936", resourceCulture);
            }
        }
        
        public static string _tve_194 {
            get {
                return ResourceManager.GetString("_tve_194", resourceCulture);
            }
        }
        
        public static string _tve_1941 {
            get {
                return ResourceManager.GetString("_tve_1941", resourceCulture);
            }
        }
        
        public static string _tve_1942 {
            get {
                return ResourceManager.GetString("_tve_1942", resourceCulture);
            }
        }
        
        public static string _tve_1943 {
            get {
                return ResourceManager.GetString("_tve_1943", resourceCulture);
            }
        }
        
        public static string _tve_1944 {
            get {
                return ResourceManager.GetString("_tve_1944", resourceCulture);
            }
        }
        
        public static string _tve_1945 {
            get {
                return ResourceManager.GetString("_tve_1945", resourceCulture);
            }
        }
        
        public static string _tve_1946 {
            get {
                return ResourceManager.GetString("_tve_1946", resourceCulture);
            }
        }
        
        public static string _tve_1947 {
            get {
                return ResourceManager.GetString("_tve_1947", resourceCulture);
            }
        }
        
        public static string _tve_1948 {
            get {
                return ResourceManager.GetString("_tve_1948", resourceCulture);
            }
        }
        
        public static string _tve_1949 {
            get {
                return ResourceManager.GetString("_tve_1949", resourceCulture);
            }
        }
        
        public static string _tve_195 {
            get {
                return ResourceManager.GetString("_tve_195", resourceCulture);
            }
        }
        
        public static string _tve_1951 {
            get {
                return ResourceManager.GetString("_tve_1951", resourceCulture);
            }
        }
        
        public static string _tve_1952 {
            get {
                return ResourceManager.GetString("_tve_1952", resourceCulture);
            }
        }
        
        public static string _tve_1953 {
            get {
                return ResourceManager.GetString("_tve_1953", resourceCulture);
            }
        }
        
        public static string _tve_1957 {
            get {
                return ResourceManager.GetString("_tve_1957", resourceCulture);
            }
        }
        
        public static string _tve_1958 {
            get {
                return ResourceManager.GetString("_tve_1958", resourceCulture);
            }
        }
        
        public static string _tve_1959 {
            get {
                return ResourceManager.GetString("_tve_1959", resourceCulture);
            }
        }
        
        public static string _tve_196 {
            get {
                return ResourceManager.GetString("_tve_196", resourceCulture);
            }
        }
        
        public static string _tve_1960 {
            get {
                return ResourceManager.GetString("_tve_1960", resourceCulture);
            }
        }
        
        public static string _tve_1961 {
            get {
                return ResourceManager.GetString("_tve_1961", resourceCulture);
            }
        }
        
        public static string _tve_1962 {
            get {
                return ResourceManager.GetString("_tve_1962", resourceCulture);
            }
        }
        
        public static string _tve_1963 {
            get {
                return ResourceManager.GetString("_tve_1963", resourceCulture);
            }
        }
        
        public static string _tve_1964 {
            get {
                return ResourceManager.GetString("_tve_1964", resourceCulture);
            }
        }
        
        public static string _tve_1965 {
            get {
                return ResourceManager.GetString("_tve_1965", resourceCulture);
            }
        }
        
        public static string _tve_1966 {
            get {
                return ResourceManager.GetString("_tve_1966", resourceCulture);
            }
        }
        
        public static string _tve_1967 {
            get {
                return ResourceManager.GetString("_tve_1967", resourceCulture);
            }
        }
        
        public static string _tve_1968 {
            get {
                return ResourceManager.GetString("_tve_1968", resourceCulture);
            }
        }
        
        public static string _tve_1969 {
            get {
                return ResourceManager.GetString("_tve_1969", resourceCulture);
            }
        }
        
        public static string _tve_197 {
            get {
                return ResourceManager.GetString("_tve_197", resourceCulture);
            }
        }
        
        public static string _tve_1970 {
            get {
                return ResourceManager.GetString("_tve_1970", resourceCulture);
            }
        }
        
        public static string _tve_1971 {
            get {
                return ResourceManager.GetString("_tve_1971", resourceCulture);
            }
        }
        
        public static string _tve_1972 {
            get {
                return ResourceManager.GetString("_tve_1972", resourceCulture);
            }
        }
        
        public static string _tve_1973 {
            get {
                return ResourceManager.GetString("_tve_1973", resourceCulture);
            }
        }
        
        public static string _tve_1974 {
            get {
                return ResourceManager.GetString("_tve_1974", resourceCulture);
            }
        }
        
        public static string _tve_1975 {
            get {
                return ResourceManager.GetString("_tve_1975", resourceCulture);
            }
        }
        
        public static string _tve_1976 {
            get {
                return ResourceManager.GetString("_tve_1976", resourceCulture);
            }
        }
        
        public static string _tve_1977 {
            get {
                return ResourceManager.GetString("_tve_1977", resourceCulture);
            }
        }
        
        public static string _tve_1978 {
            get {
                return ResourceManager.GetString("_tve_1978", resourceCulture);
            }
        }
        
        public static string _tve_1979 {
            get {
                return ResourceManager.GetString("_tve_1979", resourceCulture);
            }
        }
        
        public static string _tve_198 {
            get {
                return ResourceManager.GetString("_tve_198", resourceCulture);
            }
        }
        
        public static string _tve_1980 {
            get {
                return ResourceManager.GetString("_tve_1980", resourceCulture);
            }
        }
        
        public static string _tve_1981 {
            get {
                return ResourceManager.GetString("_tve_1981", resourceCulture);
            }
        }
        
        public static string _tve_1982 {
            get {
                return ResourceManager.GetString("_tve_1982", resourceCulture);
            }
        }
        
        public static string _tve_1983 {
            get {
                return ResourceManager.GetString("_tve_1983", resourceCulture);
            }
        }
        
        public static string _tve_1984 {
            get {
                return ResourceManager.GetString("_tve_1984", resourceCulture);
            }
        }
        
        public static string _tve_1985 {
            get {
                return ResourceManager.GetString("_tve_1985", resourceCulture);
            }
        }
        
        public static string _tve_1986 {
            get {
                return ResourceManager.GetString("_tve_1986", resourceCulture);
            }
        }
        
        public static string _tve_1987 {
            get {
                return ResourceManager.GetString("_tve_1987", resourceCulture);
            }
        }
        
        public static string _tve_1988 {
            get {
                return ResourceManager.GetString("_tve_1988", resourceCulture);
            }
        }
        
        public static string _tve_1989 {
            get {
                return ResourceManager.GetString("_tve_1989", resourceCulture);
            }
        }
        
        public static string _tve_199 {
            get {
                return ResourceManager.GetString("_tve_199", resourceCulture);
            }
        }
        
        public static string _tve_1990 {
            get {
                return ResourceManager.GetString("_tve_1990", resourceCulture);
            }
        }
        
        public static string _tve_1991 {
            get {
                return ResourceManager.GetString("_tve_1991", resourceCulture);
            }
        }
        
        public static string _tve_1992 {
            get {
                return ResourceManager.GetString("_tve_1992", resourceCulture);
            }
        }
        
        public static string _tve_1994 {
            get {
                return ResourceManager.GetString("_tve_1994", resourceCulture);
            }
        }
        
        public static string _tve_1995 {
            get {
                return ResourceManager.GetString("_tve_1995", resourceCulture);
            }
        }
        
        public static string _tve_2 {
            get {
                return ResourceManager.GetString("_tve_2", resourceCulture);
            }
        }
        
        public static string _tve_20 {
            get {
                return ResourceManager.GetString("_tve_20", resourceCulture);
            }
        }
        
        public static string _tve_200 {
            get {
                return ResourceManager.GetString("_tve_200", resourceCulture);
            }
        }
        
        public static string _tve_2000 {
            get {
                return ResourceManager.GetString("_tve_2000", resourceCulture);
            }
        }
        
        public static string _tve_2001 {
            get {
                return ResourceManager.GetString("_tve_2001", resourceCulture);
            }
        }
        
        public static string _tve_2002 {
            get {
                return ResourceManager.GetString("_tve_2002", resourceCulture);
            }
        }
        
        public static string _tve_2003 {
            get {
                return ResourceManager.GetString("_tve_2003", resourceCulture);
            }
        }
        
        public static string _tve_2004 {
            get {
                return ResourceManager.GetString("_tve_2004", resourceCulture);
            }
        }
        
        public static string _tve_2005 {
            get {
                return ResourceManager.GetString("_tve_2005", resourceCulture);
            }
        }
        
        public static string _tve_2006 {
            get {
                return ResourceManager.GetString("_tve_2006", resourceCulture);
            }
        }
        
        public static string _tve_2007 {
            get {
                return ResourceManager.GetString("_tve_2007", resourceCulture);
            }
        }
        
        public static string _tve_2008 {
            get {
                return ResourceManager.GetString("_tve_2008", resourceCulture);
            }
        }
        
        public static string _tve_2009 {
            get {
                return ResourceManager.GetString("_tve_2009", resourceCulture);
            }
        }
        
        public static string _tve_201 {
            get {
                return ResourceManager.GetString("_tve_201", resourceCulture);
            }
        }
        
        public static string _tve_2010 {
            get {
                return ResourceManager.GetString("_tve_2010", resourceCulture);
            }
        }
        
        public static string _tve_2011 {
            get {
                return ResourceManager.GetString("_tve_2011", resourceCulture);
            }
        }
        
        public static string _tve_2012 {
            get {
                return ResourceManager.GetString("_tve_2012", resourceCulture);
            }
        }
        
        public static string _tve_2013 {
            get {
                return ResourceManager.GetString("_tve_2013", resourceCulture);
            }
        }
        
        public static string _tve_2014 {
            get {
                return ResourceManager.GetString("_tve_2014", resourceCulture);
            }
        }
        
        public static string _tve_2015 {
            get {
                return ResourceManager.GetString("_tve_2015", resourceCulture);
            }
        }
        
        public static string _tve_2016 {
            get {
                return ResourceManager.GetString("_tve_2016", resourceCulture);
            }
        }
        
        public static string _tve_2017 {
            get {
                return ResourceManager.GetString("_tve_2017", resourceCulture);
            }
        }
        
        public static string _tve_2019 {
            get {
                return ResourceManager.GetString("_tve_2019", resourceCulture);
            }
        }
        
        public static string _tve_202 {
            get {
                return ResourceManager.GetString("_tve_202", resourceCulture);
            }
        }
        
        public static string _tve_2020 {
            get {
                return ResourceManager.GetString("_tve_2020", resourceCulture);
            }
        }
        
        public static string _tve_2021 {
            get {
                return ResourceManager.GetString("_tve_2021", resourceCulture);
            }
        }
        
        public static string _tve_2022 {
            get {
                return ResourceManager.GetString("_tve_2022", resourceCulture);
            }
        }
        
        public static string _tve_2023 {
            get {
                return ResourceManager.GetString("_tve_2023", resourceCulture);
            }
        }
        
        public static string _tve_2025 {
            get {
                return ResourceManager.GetString("_tve_2025", resourceCulture);
            }
        }
        
        public static string _tve_2026 {
            get {
                return ResourceManager.GetString("_tve_2026", resourceCulture);
            }
        }
        
        public static string _tve_2027 {
            get {
                return ResourceManager.GetString("_tve_2027", resourceCulture);
            }
        }
        
        public static string _tve_2028 {
            get {
                return ResourceManager.GetString("_tve_2028", resourceCulture);
            }
        }
        
        public static string _tve_2029 {
            get {
                return ResourceManager.GetString("_tve_2029", resourceCulture);
            }
        }
        
        public static string _tve_203 {
            get {
                return ResourceManager.GetString("_tve_203", resourceCulture);
            }
        }
        
        public static string _tve_2030 {
            get {
                return ResourceManager.GetString("_tve_2030", resourceCulture);
            }
        }
        
        public static string _tve_2031 {
            get {
                return ResourceManager.GetString("_tve_2031", resourceCulture);
            }
        }
        
        public static string _tve_2032 {
            get {
                return ResourceManager.GetString("_tve_2032", resourceCulture);
            }
        }
        
        public static string _tve_2033 {
            get {
                return ResourceManager.GetString("_tve_2033", resourceCulture);
            }
        }
        
        public static string _tve_2034 {
            get {
                return ResourceManager.GetString("_tve_2034", resourceCulture);
            }
        }
        
        public static string _tve_2035 {
            get {
                return ResourceManager.GetString("_tve_2035", resourceCulture);
            }
        }
        
        public static string _tve_2036 {
            get {
                return ResourceManager.GetString("_tve_2036", resourceCulture);
            }
        }
        
        public static string _tve_2037 {
            get {
                return ResourceManager.GetString("_tve_2037", resourceCulture);
            }
        }
        
        public static string _tve_2038 {
            get {
                return ResourceManager.GetString("_tve_2038", resourceCulture);
            }
        }
        
        public static string _tve_2039 {
            get {
                return ResourceManager.GetString("_tve_2039", resourceCulture);
            }
        }
        
        public static string _tve_204 {
            get {
                return ResourceManager.GetString("_tve_204", resourceCulture);
            }
        }
        
        public static string _tve_2044 {
            get {
                return ResourceManager.GetString("_tve_2044", resourceCulture);
            }
        }
        
        public static string _tve_2045 {
            get {
                return ResourceManager.GetString("_tve_2045", resourceCulture);
            }
        }
        
        public static string _tve_2046 {
            get {
                return ResourceManager.GetString("_tve_2046", resourceCulture);
            }
        }
        
        public static string _tve_2047 {
            get {
                return ResourceManager.GetString("_tve_2047", resourceCulture);
            }
        }
        
        public static string _tve_2049 {
            get {
                return ResourceManager.GetString("_tve_2049", resourceCulture);
            }
        }
        
        public static string _tve_205 {
            get {
                return ResourceManager.GetString("_tve_205", resourceCulture);
            }
        }
        
        public static string _tve_2050 {
            get {
                return ResourceManager.GetString("_tve_2050", resourceCulture);
            }
        }
        
        public static string _tve_2051 {
            get {
                return ResourceManager.GetString("_tve_2051", resourceCulture);
            }
        }
        
        public static string _tve_2052 {
            get {
                return ResourceManager.GetString("_tve_2052", resourceCulture);
            }
        }
        
        public static string _tve_2053 {
            get {
                return ResourceManager.GetString("_tve_2053", resourceCulture);
            }
        }
        
        public static string _tve_2054 {
            get {
                return ResourceManager.GetString("_tve_2054", resourceCulture);
            }
        }
        
        public static string _tve_2055 {
            get {
                return ResourceManager.GetString("_tve_2055", resourceCulture);
            }
        }
        
        public static string _tve_2056 {
            get {
                return ResourceManager.GetString("_tve_2056", resourceCulture);
            }
        }
        
        public static string _tve_2057 {
            get {
                return ResourceManager.GetString("_tve_2057", resourceCulture);
            }
        }
        
        public static string _tve_2058 {
            get {
                return ResourceManager.GetString("_tve_2058", resourceCulture);
            }
        }
        
        public static string _tve_2059 {
            get {
                return ResourceManager.GetString("_tve_2059", resourceCulture);
            }
        }
        
        public static string _tve_206 {
            get {
                return ResourceManager.GetString("_tve_206", resourceCulture);
            }
        }
        
        public static string _tve_2060 {
            get {
                return ResourceManager.GetString("_tve_2060", resourceCulture);
            }
        }
        
        public static string _tve_2061 {
            get {
                return ResourceManager.GetString("_tve_2061", resourceCulture);
            }
        }
        
        public static string _tve_2062 {
            get {
                return ResourceManager.GetString("_tve_2062", resourceCulture);
            }
        }
        
        public static string _tve_2063 {
            get {
                return ResourceManager.GetString("_tve_2063", resourceCulture);
            }
        }
        
        public static string _tve_2064 {
            get {
                return ResourceManager.GetString("_tve_2064", resourceCulture);
            }
        }
    }
}
