/*
 * Reads numbered settings out of the text held in AppGlob.VfpDotNetXml_WsGlob. GetKeyString builds
 * a tag name "_wsglob.N" and uses VFPToolkit's StrExtract to take the text between that tag's
 * opening and closing markers. GetKeyInt and GetKeyBool convert that text to a number or a flag.
 * Each static property passes one fixed key number from 1 to 28 to one of these readers. Every
 * read scans the shared text again, and no value is cached.
 */
namespace ExeStart
{
    using System;

    public class DDwsglob
    {
        public static string GetKeyString(int ve)
        {
            // For ve = 4 the tag name is "_wsglob.4", so the delimiters searched for are
            // "<_wsglob.4>" and "</_wsglob.4>".
            string str = ("_wsglob" + "." + ve.ToString ());
			// The first 1 asks StrExtract for the first occurrence of the delimiter pair, so if a
			// tag appears twice, the later copies are ignored.
			System.String _loc_2 = VFPToolkit.Strings.StrExtract (ExeStart.AppGlob.VfpDotNetXml_WsGlob, ("<" + str + ">"), ("</" + str + ">"), 1, 1);
            return _loc_2; 
        }
        /// <summary>
        /// 获取整数键值
        /// </summary>
        public static int GetKeyInt(int nVe)
        {
            int v;
            // TryParse fails on empty, non-numeric or out-of-range text, and the result is then 0.
            // So "12" gives 12, while "abc" gives 0, and a missing key cannot be told apart from a
            // stored "0".
            bool r = int.TryParse(DDwsglob.GetKeyString(nVe), out v);
            return r ? v : 0;
        }
        /// <summary>
        /// 获取布尔键值
        /// </summary>
        public static bool GetKeyBool(int nVe)
        {
            string k = DDwsglob.GetKeyString(nVe);
            // The comparison is exact and case-sensitive. Only "1" or "Ja" give true, while "ja",
            // "true", " 1" or any other text give false.
            return ((k == "1") || (k == "Ja"));
        }

        /// <summary>
        /// The number passed, not the property name, picks the tag, so this getter reads the
        /// "_wsglob.1" entry.
        /// </summary>
        public static int _wsglobbnummer
        {
            get
            {
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (1);
                return _loc_1;
            }
        }

        public static int _wsglobwvortage
        {
            get
            {
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (2);
                return _loc_1;
            }
        }

        public static int _wsgloblang
        {
            get
            {
                
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (3);
                return _loc_1;
            }
        }

        /// <summary>
        /// This is the only string-valued setting, and it returns the extracted text unparsed.
        /// </summary>
        public static string _wsglobsymain
        {
            get
            {
				System.String _loc_1 = DDwsglob.GetKeyString (4);
                return _loc_1;
            }
        }

        public static int _wsglobxsymain
        {
            get
            {
                
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (5);
                return _loc_1;
            }
        }

        public static int _wsglobysymain
        {
            get
            {
                
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (6);
                return _loc_1;
            }
        }

        public static int _wsglobxsywvor
        {
            get
            {
                
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (7);
                return _loc_1;
            }
        }

        public static int _wsglobysywvor
        {
            get
            {
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (8);
                return _loc_1;
            }
        }

        public static int _wsglobesymain
        {
            get
            {
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (9);
                return _loc_1;
            }
        }

        public static int _wsglobesywvor
        {
            get
            {
				System.Int32 _loc_1 = DDwsglob.GetKeyInt (10);
                return _loc_1;
            }
        }

        /// <summary>
        /// Keys 11, 12, 17 and 19 are read as flags through GetKeyBool, and all other keys except 4
        /// are read as integers.
        /// </summary>
        public static bool _wsglobbalken
        {
            get
            {
                
				System.Boolean _loc_1 = DDwsglob.GetKeyBool (11);
                return _loc_1;
            }
        }

        public static bool _wsglobdokpreview
        {
            get
            {
				System.Boolean _loc_1 = DDwsglob.GetKeyBool (12);
                return _loc_1;
            }
        }
        /// <summary>
        /// The getters from here on call the readers directly, which gives the same result as the
        /// local-variable form above.
        /// </summary>
        public static int _wsglobwvorspbel
        {
            get { return DDwsglob.GetKeyInt(13); }
        }
        public static int _wsglobsqlbardock
        {
            get { return DDwsglob.GetKeyInt(14); }
        }
        public static int _wsglobsqlbarx
        {
            get { return GetKeyInt(15); }
        }
        public static int _wsglobsqlbary
        {
            get { return GetKeyInt(16); }
        }
        public static bool _wsglobwvorerin
        {
            get { return GetKeyBool(17); }
        }
        public static int _wsglobwvorftage
        {
            get { return GetKeyInt(18); }
        }
        public static bool _wsglobwvorfael
        {
            get { return GetKeyBool(19); }
        }
        public static int _wsglobxsywvora
        {
            get { return GetKeyInt(20); }
        }
        public static int _wsglobysywvora
        {
            get { return GetKeyInt(21); }
        }
        public static int _wsglobesywvora
        {
            get { return GetKeyInt(22); }
        }
        public static int _wsglobsqlaufdock
        {
            get { return GetKeyInt(23); }
        }
        public static int _wsglobsqlaufx
        {
            get { return GetKeyInt(24); }
        }
        public static int _wsglobsqlaufy
        {
            get { return GetKeyInt(25); }
        }
        public static int _wsglobelinkbar
        {
            get { return GetKeyInt(26); }
        }
        public static int _wsglobxlinkbar
        {
            get { return GetKeyInt(27); }
        }
        public static int _wsglobylinkbar
        {
            // Key 28 is the highest number read, and nothing here checks the text for tags beyond
            // it.
            get { return GetKeyInt(28); }
        }
    }
}
