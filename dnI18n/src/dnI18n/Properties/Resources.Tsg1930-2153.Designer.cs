namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tsg_1930 {
            get {
                return ResourceManager.GetString("_tsg_1930", resourceCulture);
            }
        }
        
        public static string _tsg_1931 {
            get {
                return ResourceManager.GetString("_tsg_1931", resourceCulture);
            }
        }
        
        public static string _tsg_1932 {
            get {
                return ResourceManager.GetString("_tsg_1932", resourceCulture);
            }
        }
        
        public static string _tsg_1933 {
            get {
                return ResourceManager.GetString("_tsg_1933", resourceCulture);
            }
        }
        
        public static string _tsg_1934 {
            get {
                return ResourceManager.GetString("_tsg_1934", resourceCulture);
            }
        }
        
        public static string _tsg_1935 {
            get {
                return ResourceManager.GetString("_tsg_1935", resourceCulture);
            }
        }
        
        public static string _tsg_1936 {
            get {
                return ResourceManager.GetString("_tsg_1936", resourceCulture);
            }
        }
        
        public static string _tsg_1937 {
            get {
                return ResourceManager.GetString("_tsg_1937", resourceCulture);
            }
        }
        
        public static string _tsg_1938 {
            get {
                return ResourceManager.GetString("_tsg_1938", resourceCulture);
            }
        }
        
        public static string _tsg_1939 {
            get {
                return ResourceManager.GetString("_tsg_1939", resourceCulture);
            }
        }
        
        public static string _tsg_194 {
            get {
                return ResourceManager.GetString("_tsg_194", resourceCulture);
            }
        }
        
        public static string _tsg_1940 {
            get {
                return ResourceManager.GetString("_tsg_1940", resourceCulture);
            }
        }
        
        public static string _tsg_1941 {
            get {
                return ResourceManager.GetString("_tsg_1941", resourceCulture);
            }
        }
        
        public static string _tsg_1942 {
            get {
                return ResourceManager.GetString("_tsg_1942", resourceCulture);
            }
        }
        
        public static string _tsg_1943 {
            get {
                return ResourceManager.GetString("_tsg_1943", resourceCulture);
            }
        }
        
        public static string _tsg_1944 {
            get {
                return ResourceManager.GetString("_tsg_1944", resourceCulture);
            }
        }
        
        public static string _tsg_1945 {
            get {
                return ResourceManager.GetString("_tsg_1945", resourceCulture);
            }
        }
        
        public static string _tsg_1946 {
            get {
                return ResourceManager.GetString("_tsg_1946", resourceCulture);
            }
        }
        
        public static string _tsg_1947 {
            get {
                return ResourceManager.GetString("_tsg_1947", resourceCulture);
            }
        }
        
        public static string _tsg_1948 {
            get {
                return ResourceManager.GetString("_tsg_1948", resourceCulture);
            }
        }
        
        public static string _tsg_1949 {
            get {
                return ResourceManager.GetString("_tsg_1949", resourceCulture);
            }
        }
        
        public static string _tsg_195 {
            get {
                return ResourceManager.GetString("_tsg_195", resourceCulture);
            }
        }
        
        public static string _tsg_1950 {
            get {
                return ResourceManager.GetString("_tsg_1950", resourceCulture);
            }
        }
        
        public static string _tsg_1951 {
            get {
                return ResourceManager.GetString("_tsg_1951", resourceCulture);
            }
        }
        
        public static string _tsg_1952 {
            get {
                return ResourceManager.GetString("_tsg_1952", resourceCulture);
            }
        }
        
        public static string _tsg_1953 {
            get {
                return ResourceManager.GetString("_tsg_1953", resourceCulture);
            }
        }
        
        public static string _tsg_1954 {
            get {
                return ResourceManager.GetString("_tsg_1954", resourceCulture);
            }
        }
        
        public static string _tsg_1955 {
            get {
                return ResourceManager.GetString("_tsg_1955", resourceCulture);
            }
        }
        
        public static string _tsg_1956 {
            get {
                return ResourceManager.GetString("_tsg_1956", resourceCulture);
            }
        }
        
        public static string _tsg_1957 {
            get {
                return ResourceManager.GetString("_tsg_1957", resourceCulture);
            }
        }
        
        public static string _tsg_1958 {
            get {
                return ResourceManager.GetString("_tsg_1958", resourceCulture);
            }
        }
        
        public static string _tsg_1959 {
            get {
                return ResourceManager.GetString("_tsg_1959", resourceCulture);
            }
        }
        
        public static string _tsg_196 {
            get {
                return ResourceManager.GetString("_tsg_196", resourceCulture);
            }
        }
        
        public static string _tsg_1960 {
            get {
                return ResourceManager.GetString("_tsg_1960", resourceCulture);
            }
        }
        
        public static string _tsg_1961 {
            get {
                return ResourceManager.GetString("_tsg_1961", resourceCulture);
            }
        }
        
        public static string _tsg_1962 {
            get {
                return ResourceManager.GetString("_tsg_1962", resourceCulture);
            }
        }
        
        public static string _tsg_1963 {
            get {
                return ResourceManager.GetString("_tsg_1963", resourceCulture);
            }
        }
        
        public static string _tsg_1964 {
            get {
                return ResourceManager.GetString("_tsg_1964", resourceCulture);
            }
        }
        
        public static string _tsg_1965 {
            get {
                return ResourceManager.GetString("_tsg_1965", resourceCulture);
            }
        }
        
        public static string _tsg_1966 {
            get {
                return ResourceManager.GetString("_tsg_1966", resourceCulture);
            }
        }
        
        public static string _tsg_1967 {
            get {
                return ResourceManager.GetString("_tsg_1967", resourceCulture);
            }
        }
        
        public static string _tsg_1968 {
            get {
                return ResourceManager.GetString("_tsg_1968", resourceCulture);
            }
        }
        
        public static string _tsg_1969 {
            get {
                return ResourceManager.GetString("_tsg_1969", resourceCulture);
            }
        }
        
        public static string _tsg_197 {
            get {
                return ResourceManager.GetString("_tsg_197", resourceCulture);
            }
        }
        
        public static string _tsg_1970 {
            get {
                return ResourceManager.GetString("_tsg_1970", resourceCulture);
            }
        }
        
        public static string _tsg_1971 {
            get {
                return ResourceManager.GetString("_tsg_1971", resourceCulture);
            }
        }
        
        public static string _tsg_1972 {
            get {
                return ResourceManager.GetString("_tsg_1972", resourceCulture);
            }
        }
        
        public static string _tsg_1973 {
            get {
                return ResourceManager.GetString("_tsg_1973", resourceCulture);
            }
        }
        
        public static string _tsg_1974 {
            get {
                return ResourceManager.GetString("_tsg_1974", resourceCulture);
            }
        }
        
        public static string _tsg_1975 {
            get {
                return ResourceManager.GetString("_tsg_1975", resourceCulture);
            }
        }
        
        public static string _tsg_1976 {
            get {
                return ResourceManager.GetString("_tsg_1976", resourceCulture);
            }
        }
        
        public static string _tsg_1977 {
            get {
                return ResourceManager.GetString("_tsg_1977", resourceCulture);
            }
        }
        
        public static string _tsg_1978 {
            get {
                return ResourceManager.GetString("_tsg_1978", resourceCulture);
            }
        }
        
        public static string _tsg_1979 {
            get {
                return ResourceManager.GetString("_tsg_1979", resourceCulture);
            }
        }
        
        public static string _tsg_198 {
            get {
                return ResourceManager.GetString("_tsg_198", resourceCulture);
            }
        }
        
        public static string _tsg_1980 {
            get {
                return ResourceManager.GetString("_tsg_1980", resourceCulture);
            }
        }
        
        public static string _tsg_1981 {
            get {
                return ResourceManager.GetString("_tsg_1981", resourceCulture);
            }
        }
        
        public static string _tsg_1982 {
            get {
                return ResourceManager.GetString("_tsg_1982", resourceCulture);
            }
        }
        
        public static string _tsg_1983 {
            get {
                return ResourceManager.GetString("_tsg_1983", resourceCulture);
            }
        }
        
        public static string _tsg_1984 {
            get {
                return ResourceManager.GetString("_tsg_1984", resourceCulture);
            }
        }
        
        public static string _tsg_1985 {
            get {
                return ResourceManager.GetString("_tsg_1985", resourceCulture);
            }
        }
        
        public static string _tsg_1986 {
            get {
                return ResourceManager.GetString("_tsg_1986", resourceCulture);
            }
        }
        
        public static string _tsg_1987 {
            get {
                return ResourceManager.GetString("_tsg_1987", resourceCulture);
            }
        }
        
        public static string _tsg_1988 {
            get {
                return ResourceManager.GetString("_tsg_1988", resourceCulture);
            }
        }
        
        public static string _tsg_1989 {
            get {
                return ResourceManager.GetString("_tsg_1989", resourceCulture);
            }
        }
        
        public static string _tsg_199 {
            get {
                return ResourceManager.GetString("_tsg_199", resourceCulture);
            }
        }
        
        public static string _tsg_1990 {
            get {
                return ResourceManager.GetString("_tsg_1990", resourceCulture);
            }
        }
        
        public static string _tsg_1991 {
            get {
                return ResourceManager.GetString("_tsg_1991", resourceCulture);
            }
        }
        
        public static string _tsg_1992 {
            get {
                return ResourceManager.GetString("_tsg_1992", resourceCulture);
            }
        }
        
        public static string _tsg_1993 {
            get {
                return ResourceManager.GetString("_tsg_1993", resourceCulture);
            }
        }
        
        public static string _tsg_1994 {
            get {
                return ResourceManager.GetString("_tsg_1994", resourceCulture);
            }
        }
        
        public static string _tsg_1995 {
            get {
                return ResourceManager.GetString("_tsg_1995", resourceCulture);
            }
        }
        
        public static string _tsg_1996 {
            get {
                return ResourceManager.GetString("_tsg_1996", resourceCulture);
            }
        }
        
        public static string _tsg_1997 {
            get {
                return ResourceManager.GetString("_tsg_1997", resourceCulture);
            }
        }
        
        public static string _tsg_1998 {
            get {
                return ResourceManager.GetString("_tsg_1998", resourceCulture);
            }
        }
        
        public static string _tsg_1999 {
            get {
                return ResourceManager.GetString("_tsg_1999", resourceCulture);
            }
        }
        
        public static string _tsg_2 {
            get {
                return ResourceManager.GetString("_tsg_2", resourceCulture);
            }
        }
        
        public static string _tsg_20 {
            get {
                return ResourceManager.GetString("_tsg_20", resourceCulture);
            }
        }
        
        public static string _tsg_200 {
            get {
                return ResourceManager.GetString("_tsg_200", resourceCulture);
            }
        }
        
        public static string _tsg_2000 {
            get {
                return ResourceManager.GetString("_tsg_2000", resourceCulture);
            }
        }
        
        public static string _tsg_2001 {
            get {
                return ResourceManager.GetString("_tsg_2001", resourceCulture);
            }
        }
        
        public static string _tsg_2002 {
            get {
                return ResourceManager.GetString("_tsg_2002", resourceCulture);
            }
        }
        
        public static string _tsg_2003 {
            get {
                return ResourceManager.GetString("_tsg_2003", resourceCulture);
            }
        }
        
        public static string _tsg_2004 {
            get {
                return ResourceManager.GetString("_tsg_2004", resourceCulture);
            }
        }
        
        public static string _tsg_2005 {
            get {
                return ResourceManager.GetString("_tsg_2005", resourceCulture);
            }
        }
        
        public static string _tsg_2006 {
            get {
                return ResourceManager.GetString("_tsg_2006", resourceCulture);
            }
        }
        
        public static string _tsg_2007 {
            get {
                return ResourceManager.GetString("_tsg_2007", resourceCulture);
            }
        }
        
        public static string _tsg_2008 {
            get {
                return ResourceManager.GetString("_tsg_2008", resourceCulture);
            }
        }
        
        public static string _tsg_2009 {
            get {
                return ResourceManager.GetString("_tsg_2009", resourceCulture);
            }
        }
        
        public static string _tsg_201 {
            get {
                return ResourceManager.GetString("_tsg_201", resourceCulture);
            }
        }
        
        public static string _tsg_2010 {
            get {
                return ResourceManager.GetString("_tsg_2010", resourceCulture);
            }
        }
        
        public static string _tsg_2011 {
            get {
                return ResourceManager.GetString("_tsg_2011", resourceCulture);
            }
        }
        
        public static string _tsg_2012 {
            get {
                return ResourceManager.GetString("_tsg_2012", resourceCulture);
            }
        }
        
        public static string _tsg_2013 {
            get {
                return ResourceManager.GetString("_tsg_2013", resourceCulture);
            }
        }
        
        public static string _tsg_2014 {
            get {
                return ResourceManager.GetString("_tsg_2014", resourceCulture);
            }
        }
        
        public static string _tsg_2015 {
            get {
                return ResourceManager.GetString("_tsg_2015", resourceCulture);
            }
        }
        
        public static string _tsg_2016 {
            get {
                return ResourceManager.GetString("_tsg_2016", resourceCulture);
            }
        }
        
        public static string _tsg_2017 {
            get {
                return ResourceManager.GetString("_tsg_2017", resourceCulture);
            }
        }
        
        public static string _tsg_2018 {
            get {
                return ResourceManager.GetString("_tsg_2018", resourceCulture);
            }
        }
        
        public static string _tsg_2019 {
            get {
                return ResourceManager.GetString("_tsg_2019", resourceCulture);
            }
        }
        
        public static string _tsg_202 {
            get {
                return ResourceManager.GetString("_tsg_202", resourceCulture);
            }
        }
        
        public static string _tsg_2020 {
            get {
                return ResourceManager.GetString("_tsg_2020", resourceCulture);
            }
        }
        
        public static string _tsg_2021 {
            get {
                return ResourceManager.GetString("_tsg_2021", resourceCulture);
            }
        }
        
        public static string _tsg_2022 {
            get {
                return ResourceManager.GetString("_tsg_2022", resourceCulture);
            }
        }
        
        public static string _tsg_2023 {
            get {
                return ResourceManager.GetString("_tsg_2023", resourceCulture);
            }
        }
        
        public static string _tsg_2024 {
            get {
                return ResourceManager.GetString("_tsg_2024", resourceCulture);
            }
        }
        
        public static string _tsg_2025 {
            get {
                return ResourceManager.GetString("_tsg_2025", resourceCulture);
            }
        }
        
        public static string _tsg_2026 {
            get {
                return ResourceManager.GetString("_tsg_2026", resourceCulture);
            }
        }
        
        public static string _tsg_2027 {
            get {
                return ResourceManager.GetString("_tsg_2027", resourceCulture);
            }
        }
        
        public static string _tsg_2028 {
            get {
                return ResourceManager.GetString("_tsg_2028", resourceCulture);
            }
        }
        
        public static string _tsg_2029 {
            get {
                return ResourceManager.GetString("_tsg_2029", resourceCulture);
            }
        }
        
        public static string _tsg_203 {
            get {
                return ResourceManager.GetString("_tsg_203", resourceCulture);
            }
        }
        
        public static string _tsg_2030 {
            get {
                return ResourceManager.GetString("_tsg_2030", resourceCulture);
            }
        }
        
        public static string _tsg_2031 {
            get {
                return ResourceManager.GetString("_tsg_2031", resourceCulture);
            }
        }
        
        public static string _tsg_2032 {
            get {
                return ResourceManager.GetString("_tsg_2032", resourceCulture);
            }
        }
        
        public static string _tsg_2033 {
            get {
                return ResourceManager.GetString("_tsg_2033", resourceCulture);
            }
        }
        
        public static string _tsg_2034 {
            get {
                return ResourceManager.GetString("_tsg_2034", resourceCulture);
            }
        }
        
        public static string _tsg_2035 {
            get {
                return ResourceManager.GetString("_tsg_2035", resourceCulture);
            }
        }
        
        public static string _tsg_2036 {
            get {
                return ResourceManager.GetString("_tsg_2036", resourceCulture);
            }
        }
        
        public static string _tsg_2037 {
            get {
                return ResourceManager.GetString("_tsg_2037", resourceCulture);
            }
        }
        
        public static string _tsg_2038 {
            get {
                return ResourceManager.GetString("_tsg_2038", resourceCulture);
            }
        }
        
        public static string _tsg_2039 {
            get {
                return ResourceManager.GetString("_tsg_2039", resourceCulture);
            }
        }
        
        public static string _tsg_204 {
            get {
                return ResourceManager.GetString("_tsg_204", resourceCulture);
            }
        }
        
        public static string _tsg_2040 {
            get {
                return ResourceManager.GetString("_tsg_2040", resourceCulture);
            }
        }
        
        public static string _tsg_2041 {
            get {
                return ResourceManager.GetString("_tsg_2041", resourceCulture);
            }
        }
        
        public static string _tsg_2042 {
            get {
                return ResourceManager.GetString("_tsg_2042", resourceCulture);
            }
        }
        
        public static string _tsg_2043 {
            get {
                return ResourceManager.GetString("_tsg_2043", resourceCulture);
            }
        }
        
        public static string _tsg_2044 {
            get {
                return ResourceManager.GetString("_tsg_2044", resourceCulture);
            }
        }
        
        public static string _tsg_2045 {
            get {
                return ResourceManager.GetString("_tsg_2045", resourceCulture);
            }
        }
        
        public static string _tsg_2046 {
            get {
                return ResourceManager.GetString("_tsg_2046", resourceCulture);
            }
        }
        
        public static string _tsg_2047 {
            get {
                return ResourceManager.GetString("_tsg_2047", resourceCulture);
            }
        }
        
        public static string _tsg_2048 {
            get {
                return ResourceManager.GetString("_tsg_2048", resourceCulture);
            }
        }
        
        public static string _tsg_2049 {
            get {
                return ResourceManager.GetString("_tsg_2049", resourceCulture);
            }
        }
        
        public static string _tsg_205 {
            get {
                return ResourceManager.GetString("_tsg_205", resourceCulture);
            }
        }
        
        public static string _tsg_2050 {
            get {
                return ResourceManager.GetString("_tsg_2050", resourceCulture);
            }
        }
        
        public static string _tsg_2051 {
            get {
                return ResourceManager.GetString("_tsg_2051", resourceCulture);
            }
        }
        
        public static string _tsg_2052 {
            get {
                return ResourceManager.GetString("_tsg_2052", resourceCulture);
            }
        }
        
        public static string _tsg_2053 {
            get {
                return ResourceManager.GetString("_tsg_2053", resourceCulture);
            }
        }
        
        public static string _tsg_2054 {
            get {
                return ResourceManager.GetString("_tsg_2054", resourceCulture);
            }
        }
        
        public static string _tsg_2055 {
            get {
                return ResourceManager.GetString("_tsg_2055", resourceCulture);
            }
        }
        
        public static string _tsg_2056 {
            get {
                return ResourceManager.GetString("_tsg_2056", resourceCulture);
            }
        }
        
        public static string _tsg_2057 {
            get {
                return ResourceManager.GetString("_tsg_2057", resourceCulture);
            }
        }
        
        public static string _tsg_2058 {
            get {
                return ResourceManager.GetString("_tsg_2058", resourceCulture);
            }
        }
        
        public static string _tsg_2059 {
            get {
                return ResourceManager.GetString("_tsg_2059", resourceCulture);
            }
        }
        
        public static string _tsg_206 {
            get {
                return ResourceManager.GetString("_tsg_206", resourceCulture);
            }
        }
        
        public static string _tsg_2060 {
            get {
                return ResourceManager.GetString("_tsg_2060", resourceCulture);
            }
        }
        
        public static string _tsg_2061 {
            get {
                return ResourceManager.GetString("_tsg_2061", resourceCulture);
            }
        }
        
        public static string _tsg_2062 {
            get {
                return ResourceManager.GetString("_tsg_2062", resourceCulture);
            }
        }
        
        public static string _tsg_2063 {
            get {
                return ResourceManager.GetString("_tsg_2063", resourceCulture);
            }
        }
        
        public static string _tsg_2064 {
            get {
                return ResourceManager.GetString("_tsg_2064", resourceCulture);
            }
        }
        
        public static string _tsg_2065 {
            get {
                return ResourceManager.GetString("_tsg_2065", resourceCulture);
            }
        }
        
        public static string _tsg_2066 {
            get {
                return ResourceManager.GetString("_tsg_2066", resourceCulture);
            }
        }
        
        public static string _tsg_2067 {
            get {
                return ResourceManager.GetString("_tsg_2067", resourceCulture);
            }
        }
        
        public static string _tsg_2068 {
            get {
                return ResourceManager.GetString("_tsg_2068", resourceCulture);
            }
        }
        
        public static string _tsg_2069 {
            get {
                return ResourceManager.GetString("_tsg_2069", resourceCulture);
            }
        }
        
        public static string _tsg_207 {
            get {
                return ResourceManager.GetString("_tsg_207", resourceCulture);
            }
        }
        
        public static string _tsg_2070 {
            get {
                return ResourceManager.GetString("_tsg_2070", resourceCulture);
            }
        }
        
        public static string _tsg_2071 {
            get {
                return ResourceManager.GetString("_tsg_2071", resourceCulture);
            }
        }
        
        public static string _tsg_2072 {
            get {
                return ResourceManager.GetString("_tsg_2072", resourceCulture);
            }
        }
        
        public static string _tsg_2073 {
            get {
                return ResourceManager.GetString("_tsg_2073", resourceCulture);
            }
        }
        
        public static string _tsg_2074 {
            get {
                return ResourceManager.GetString("_tsg_2074", resourceCulture);
            }
        }
        
        public static string _tsg_2075 {
            get {
                return ResourceManager.GetString("_tsg_2075", resourceCulture);
            }
        }
        
        public static string _tsg_2076 {
            get {
                return ResourceManager.GetString("_tsg_2076", resourceCulture);
            }
        }
        
        public static string _tsg_2077 {
            get {
                return ResourceManager.GetString("_tsg_2077", resourceCulture);
            }
        }
        
        public static string _tsg_2078 {
            get {
                return ResourceManager.GetString("_tsg_2078", resourceCulture);
            }
        }
        
        public static string _tsg_2079 {
            get {
                return ResourceManager.GetString("_tsg_2079", resourceCulture);
            }
        }
        
        public static string _tsg_208 {
            get {
                return ResourceManager.GetString("_tsg_208", resourceCulture);
            }
        }
        
        public static string _tsg_2080 {
            get {
                return ResourceManager.GetString("_tsg_2080", resourceCulture);
            }
        }
        
        public static string _tsg_2081 {
            get {
                return ResourceManager.GetString("_tsg_2081", resourceCulture);
            }
        }
        
        public static string _tsg_2082 {
            get {
                return ResourceManager.GetString("_tsg_2082", resourceCulture);
            }
        }
        
        public static string _tsg_2083 {
            get {
                return ResourceManager.GetString("_tsg_2083", resourceCulture);
            }
        }
        
        public static string _tsg_2084 {
            get {
                return ResourceManager.GetString("_tsg_2084", resourceCulture);
            }
        }
        
        public static string _tsg_2085 {
            get {
                return ResourceManager.GetString("_tsg_2085", resourceCulture);
            }
        }
        
        public static string _tsg_2086 {
            get {
                return ResourceManager.GetString("_tsg_2086", resourceCulture);
            }
        }
        
        public static string _tsg_2087 {
            get {
                return ResourceManager.GetString("_tsg_2087", resourceCulture);
            }
        }
        
        public static string _tsg_2088 {
            get {
                return ResourceManager.GetString("_tsg_2088", resourceCulture);
            }
        }
        
        public static string _tsg_2089 {
            get {
                return ResourceManager.GetString("_tsg_2089", resourceCulture);
            }
        }
        
        public static string _tsg_209 {
            get {
                return ResourceManager.GetString("_tsg_209", resourceCulture);
            }
        }
        
        public static string _tsg_2090 {
            get {
                return ResourceManager.GetString("_tsg_2090", resourceCulture);
            }
        }
        
        public static string _tsg_2091 {
            get {
                return ResourceManager.GetString("_tsg_2091", resourceCulture);
            }
        }
        
        public static string _tsg_2092 {
            get {
                return ResourceManager.GetString("_tsg_2092", resourceCulture);
            }
        }
        
        public static string _tsg_2093 {
            get {
                return ResourceManager.GetString("_tsg_2093", resourceCulture);
            }
        }
        
        public static string _tsg_2094 {
            get {
                return ResourceManager.GetString("_tsg_2094", resourceCulture);
            }
        }
        
        public static string _tsg_2095 {
            get {
                return ResourceManager.GetString("_tsg_2095", resourceCulture);
            }
        }
        
        public static string _tsg_2096 {
            get {
                return ResourceManager.GetString("_tsg_2096", resourceCulture);
            }
        }
        
        public static string _tsg_2097 {
            get {
                return ResourceManager.GetString("_tsg_2097", resourceCulture);
            }
        }
        
        public static string _tsg_2098 {
            get {
                return ResourceManager.GetString("_tsg_2098", resourceCulture);
            }
        }
        
        public static string _tsg_2099 {
            get {
                return ResourceManager.GetString("_tsg_2099", resourceCulture);
            }
        }
        
        public static string _tsg_21 {
            get {
                return ResourceManager.GetString("_tsg_21", resourceCulture);
            }
        }
        
        public static string _tsg_210 {
            get {
                return ResourceManager.GetString("_tsg_210", resourceCulture);
            }
        }
        
        public static string _tsg_2100 {
            get {
                return ResourceManager.GetString("_tsg_2100", resourceCulture);
            }
        }
        
        public static string _tsg_2101 {
            get {
                return ResourceManager.GetString("_tsg_2101", resourceCulture);
            }
        }
        
        public static string _tsg_2102 {
            get {
                return ResourceManager.GetString("_tsg_2102", resourceCulture);
            }
        }
        
        public static string _tsg_2103 {
            get {
                return ResourceManager.GetString("_tsg_2103", resourceCulture);
            }
        }
        
        public static string _tsg_2104 {
            get {
                return ResourceManager.GetString("_tsg_2104", resourceCulture);
            }
        }
        
        public static string _tsg_2105 {
            get {
                return ResourceManager.GetString("_tsg_2105", resourceCulture);
            }
        }
        
        public static string _tsg_2106 {
            get {
                return ResourceManager.GetString("_tsg_2106", resourceCulture);
            }
        }
        
        public static string _tsg_2107 {
            get {
                return ResourceManager.GetString("_tsg_2107", resourceCulture);
            }
        }
        
        public static string _tsg_2108 {
            get {
                return ResourceManager.GetString("_tsg_2108", resourceCulture);
            }
        }
        
        public static string _tsg_2109 {
            get {
                return ResourceManager.GetString("_tsg_2109", resourceCulture);
            }
        }
        
        public static string _tsg_211 {
            get {
                return ResourceManager.GetString("_tsg_211", resourceCulture);
            }
        }
        
        public static string _tsg_2110 {
            get {
                return ResourceManager.GetString("_tsg_2110", resourceCulture);
            }
        }
        
        public static string _tsg_2111 {
            get {
                return ResourceManager.GetString("_tsg_2111", resourceCulture);
            }
        }
        
        public static string _tsg_2112 {
            get {
                return ResourceManager.GetString("_tsg_2112", resourceCulture);
            }
        }
        
        public static string _tsg_2113 {
            get {
                return ResourceManager.GetString("_tsg_2113", resourceCulture);
            }
        }
        
        public static string _tsg_2114 {
            get {
                return ResourceManager.GetString("_tsg_2114", resourceCulture);
            }
        }
        
        public static string _tsg_2115 {
            get {
                return ResourceManager.GetString("_tsg_2115", resourceCulture);
            }
        }
        
        public static string _tsg_2116 {
            get {
                return ResourceManager.GetString("_tsg_2116", resourceCulture);
            }
        }
        
        public static string _tsg_2117 {
            get {
                return ResourceManager.GetString("_tsg_2117", resourceCulture);
            }
        }
        
        public static string _tsg_2118 {
            get {
                return ResourceManager.GetString("_tsg_2118", resourceCulture);
            }
        }
        
        public static string _tsg_2119 {
            get {
                return ResourceManager.GetString("_tsg_2119", resourceCulture);
            }
        }
        
        public static string _tsg_212 {
            get {
                return ResourceManager.GetString("_tsg_212", resourceCulture);
            }
        }
        
        public static string _tsg_2120 {
            get {
                return ResourceManager.GetString("_tsg_2120", resourceCulture);
            }
        }
        
        public static string _tsg_2121 {
            get {
                return ResourceManager.GetString("_tsg_2121", resourceCulture);
            }
        }
        
        public static string _tsg_2122 {
            get {
                return ResourceManager.GetString("_tsg_2122", resourceCulture);
            }
        }
        
        public static string _tsg_2123 {
            get {
                return ResourceManager.GetString("_tsg_2123", resourceCulture);
            }
        }
        
        public static string _tsg_2124 {
            get {
                return ResourceManager.GetString("_tsg_2124", resourceCulture);
            }
        }
        
        public static string _tsg_2125 {
            get {
                return ResourceManager.GetString("_tsg_2125", resourceCulture);
            }
        }
        
        public static string _tsg_2126 {
            get {
                return ResourceManager.GetString("_tsg_2126", resourceCulture);
            }
        }
        
        public static string _tsg_2127 {
            get {
                return ResourceManager.GetString("_tsg_2127", resourceCulture);
            }
        }
        
        public static string _tsg_2128 {
            get {
                return ResourceManager.GetString("_tsg_2128", resourceCulture);
            }
        }
        
        public static string _tsg_2129 {
            get {
                return ResourceManager.GetString("_tsg_2129", resourceCulture);
            }
        }
        
        public static string _tsg_213 {
            get {
                return ResourceManager.GetString("_tsg_213", resourceCulture);
            }
        }
        
        public static string _tsg_2130 {
            get {
                return ResourceManager.GetString("_tsg_2130", resourceCulture);
            }
        }
        
        public static string _tsg_2131 {
            get {
                return ResourceManager.GetString("_tsg_2131", resourceCulture);
            }
        }
        
        public static string _tsg_2132 {
            get {
                return ResourceManager.GetString("_tsg_2132", resourceCulture);
            }
        }
        
        public static string _tsg_2133 {
            get {
                return ResourceManager.GetString("_tsg_2133", resourceCulture);
            }
        }
        
        public static string _tsg_2134 {
            get {
                return ResourceManager.GetString("_tsg_2134", resourceCulture);
            }
        }
        
        public static string _tsg_2135 {
            get {
                return ResourceManager.GetString("_tsg_2135", resourceCulture);
            }
        }
        
        public static string _tsg_2136 {
            get {
                return ResourceManager.GetString("_tsg_2136", resourceCulture);
            }
        }
        
        public static string _tsg_2137 {
            get {
                return ResourceManager.GetString("_tsg_2137", resourceCulture);
            }
        }
        
        public static string _tsg_2138 {
            get {
                return ResourceManager.GetString("_tsg_2138", resourceCulture);
            }
        }
        
        public static string _tsg_2139 {
            get {
                return ResourceManager.GetString("_tsg_2139", resourceCulture);
            }
        }
        
        public static string _tsg_214 {
            get {
                return ResourceManager.GetString("_tsg_214", resourceCulture);
            }
        }
        
        public static string _tsg_2140 {
            get {
                return ResourceManager.GetString("_tsg_2140", resourceCulture);
            }
        }
        
        public static string _tsg_2141 {
            get {
                return ResourceManager.GetString("_tsg_2141", resourceCulture);
            }
        }
        
        public static string _tsg_2142 {
            get {
                return ResourceManager.GetString("_tsg_2142", resourceCulture);
            }
        }
        
        public static string _tsg_2143 {
            get {
                return ResourceManager.GetString("_tsg_2143", resourceCulture);
            }
        }
        
        public static string _tsg_2144 {
            get {
                return ResourceManager.GetString("_tsg_2144", resourceCulture);
            }
        }
        
        public static string _tsg_2145 {
            get {
                return ResourceManager.GetString("_tsg_2145", resourceCulture);
            }
        }
        
        public static string _tsg_2146 {
            get {
                return ResourceManager.GetString("_tsg_2146", resourceCulture);
            }
        }
        
        public static string _tsg_2147 {
            get {
                return ResourceManager.GetString("_tsg_2147", resourceCulture);
            }
        }
        
        public static string _tsg_2148 {
            get {
                return ResourceManager.GetString("_tsg_2148", resourceCulture);
            }
        }
        
        public static string _tsg_2149 {
            get {
                return ResourceManager.GetString("_tsg_2149", resourceCulture);
            }
        }
        
        public static string _tsg_215 {
            get {
                return ResourceManager.GetString("_tsg_215", resourceCulture);
            }
        }
        
        public static string _tsg_2150 {
            get {
                return ResourceManager.GetString("_tsg_2150", resourceCulture);
            }
        }
        
        public static string _tsg_2151 {
            get {
                return ResourceManager.GetString("_tsg_2151", resourceCulture);
            }
        }
        
        public static string _tsg_2152 {
            get {
                return ResourceManager.GetString("_tsg_2152", resourceCulture);
            }
        }
        
        public static string _tsg_2153 {
            get {
                return ResourceManager.GetString("_tsg_2153", resourceCulture);
            }
        }
    }
}
