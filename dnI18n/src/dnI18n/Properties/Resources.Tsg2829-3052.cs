/*
 * Exposes a block of localized text entries as static string properties of the Resources class,
 * one property per resource key. Each getter passes its own key, spelled exactly like the property
 * name, to ResourceManager.GetString together with the class's shared resourceCulture, and returns
 * the result unchanged. No getter stores anything, so every read does a fresh lookup against
 * whatever culture is set at that moment. The properties are laid out in character-by-character
 * order of their keys rather than numeric order, which is why short keys such as _tsg_283 or
 * _tsg_3 sit among the four-digit ones.
 */
namespace dnI18n.Properties {
    public partial class Resources {
        /// <summary>
        /// Like every property below, this is a static, get-only accessor with no backing field, so
        /// it is read as Resources._tsg_2829 without an instance. The string literal in the getter
        /// decides which entry is fetched, not the property name. Renaming only the property leaves
        /// the lookup unchanged. Editing only the literal makes the property return a different
        /// entry, or nothing.
        /// </summary>
        public static string _tsg_2829 {
            get {
                // ResourceManager and resourceCulture are both read at the moment of the call.
                // Assigning a different culture to resourceCulture therefore changes every later
                // read of any property here, but not strings already handed to callers. With the
                // standard System.Resources.ResourceManager, a null culture selects the current UI
                // culture. A name absent from the resources that do exist yields null rather than
                // an exception.
                return ResourceManager.GetString("_tsg_2829", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_283 sits between _tsg_2829 and _tsg_2830 because keys are ordered character by
        /// character. "_tsg_2829" and "_tsg_283" agree through "_tsg_28", and at the eighth
        /// character '2' is less than '3'. So 2829 comes first even though 283 is the smaller
        /// number.
        /// </summary>
        public static string _tsg_283 {
            get {
                return ResourceManager.GetString("_tsg_283", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_2830 follows _tsg_283 because "_tsg_283" is a prefix of it, and in this ordering a
        /// string that is a prefix of another sorts ahead of it. The same rule places each shorter
        /// key directly before the run of longer keys that extend it.
        /// </summary>
        public static string _tsg_2830 {
            get {
                return ResourceManager.GetString("_tsg_2830", resourceCulture);
            }
        }
        public static string _tsg_2831 {
            get {
                return ResourceManager.GetString("_tsg_2831", resourceCulture);
            }
        }
        public static string _tsg_2832 {
            get {
                return ResourceManager.GetString("_tsg_2832", resourceCulture);
            }
        }
        public static string _tsg_2833 {
            get {
                return ResourceManager.GetString("_tsg_2833", resourceCulture);
            }
        }
        public static string _tsg_2834 {
            get {
                return ResourceManager.GetString("_tsg_2834", resourceCulture);
            }
        }
        public static string _tsg_2835 {
            get {
                return ResourceManager.GetString("_tsg_2835", resourceCulture);
            }
        }
        public static string _tsg_2836 {
            get {
                return ResourceManager.GetString("_tsg_2836", resourceCulture);
            }
        }
        public static string _tsg_2837 {
            get {
                return ResourceManager.GetString("_tsg_2837", resourceCulture);
            }
        }
        public static string _tsg_2838 {
            get {
                return ResourceManager.GetString("_tsg_2838", resourceCulture);
            }
        }
        public static string _tsg_2839 {
            get {
                return ResourceManager.GetString("_tsg_2839", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_284 closes the _tsg_2830 to _tsg_2839 run: after the shared "_tsg_28", its '4'
        /// outranks the '3' of every key in that run. It then opens its own group as the prefix of
        /// _tsg_2840.
        /// </summary>
        public static string _tsg_284 {
            get {
                return ResourceManager.GetString("_tsg_284", resourceCulture);
            }
        }
        public static string _tsg_2840 {
            get {
                return ResourceManager.GetString("_tsg_2840", resourceCulture);
            }
        }
        public static string _tsg_2841 {
            get {
                return ResourceManager.GetString("_tsg_2841", resourceCulture);
            }
        }
        public static string _tsg_2842 {
            get {
                return ResourceManager.GetString("_tsg_2842", resourceCulture);
            }
        }
        public static string _tsg_2843 {
            get {
                return ResourceManager.GetString("_tsg_2843", resourceCulture);
            }
        }
        public static string _tsg_2844 {
            get {
                return ResourceManager.GetString("_tsg_2844", resourceCulture);
            }
        }
        public static string _tsg_2845 {
            get {
                return ResourceManager.GetString("_tsg_2845", resourceCulture);
            }
        }
        public static string _tsg_2846 {
            get {
                return ResourceManager.GetString("_tsg_2846", resourceCulture);
            }
        }
        public static string _tsg_2847 {
            get {
                return ResourceManager.GetString("_tsg_2847", resourceCulture);
            }
        }
        public static string _tsg_2848 {
            get {
                return ResourceManager.GetString("_tsg_2848", resourceCulture);
            }
        }
        public static string _tsg_2849 {
            get {
                return ResourceManager.GetString("_tsg_2849", resourceCulture);
            }
        }
        /// <summary>
        /// The pattern repeats for each third digit. Here the group is eleven consecutive
        /// properties: _tsg_285 followed by _tsg_2850 through _tsg_2859, ordered by their last
        /// digit.
        /// </summary>
        public static string _tsg_285 {
            get {
                return ResourceManager.GetString("_tsg_285", resourceCulture);
            }
        }
        public static string _tsg_2850 {
            get {
                return ResourceManager.GetString("_tsg_2850", resourceCulture);
            }
        }
        public static string _tsg_2851 {
            get {
                return ResourceManager.GetString("_tsg_2851", resourceCulture);
            }
        }
        public static string _tsg_2852 {
            get {
                return ResourceManager.GetString("_tsg_2852", resourceCulture);
            }
        }
        public static string _tsg_2853 {
            get {
                return ResourceManager.GetString("_tsg_2853", resourceCulture);
            }
        }
        public static string _tsg_2854 {
            get {
                return ResourceManager.GetString("_tsg_2854", resourceCulture);
            }
        }
        public static string _tsg_2855 {
            get {
                return ResourceManager.GetString("_tsg_2855", resourceCulture);
            }
        }
        public static string _tsg_2856 {
            get {
                return ResourceManager.GetString("_tsg_2856", resourceCulture);
            }
        }
        public static string _tsg_2857 {
            get {
                return ResourceManager.GetString("_tsg_2857", resourceCulture);
            }
        }
        public static string _tsg_2858 {
            get {
                return ResourceManager.GetString("_tsg_2858", resourceCulture);
            }
        }
        public static string _tsg_2859 {
            get {
                return ResourceManager.GetString("_tsg_2859", resourceCulture);
            }
        }
        /// <summary>
        /// To find a key's place, compare text rather than values. _tsg_286 is numerically far
        /// below _tsg_2859, yet it comes right after it, because "_tsg_285" is less than "_tsg_286"
        /// at their last shared position.
        /// </summary>
        public static string _tsg_286 {
            get {
                return ResourceManager.GetString("_tsg_286", resourceCulture);
            }
        }
        public static string _tsg_2860 {
            get {
                return ResourceManager.GetString("_tsg_2860", resourceCulture);
            }
        }
        public static string _tsg_2861 {
            get {
                return ResourceManager.GetString("_tsg_2861", resourceCulture);
            }
        }
        public static string _tsg_2862 {
            get {
                return ResourceManager.GetString("_tsg_2862", resourceCulture);
            }
        }
        public static string _tsg_2863 {
            get {
                return ResourceManager.GetString("_tsg_2863", resourceCulture);
            }
        }
        public static string _tsg_2864 {
            get {
                return ResourceManager.GetString("_tsg_2864", resourceCulture);
            }
        }
        public static string _tsg_2865 {
            get {
                return ResourceManager.GetString("_tsg_2865", resourceCulture);
            }
        }
        public static string _tsg_2866 {
            get {
                return ResourceManager.GetString("_tsg_2866", resourceCulture);
            }
        }
        public static string _tsg_2867 {
            get {
                return ResourceManager.GetString("_tsg_2867", resourceCulture);
            }
        }
        public static string _tsg_2868 {
            get {
                return ResourceManager.GetString("_tsg_2868", resourceCulture);
            }
        }
        public static string _tsg_2869 {
            get {
                return ResourceManager.GetString("_tsg_2869", resourceCulture);
            }
        }
        public static string _tsg_287 {
            get {
                // The value is returned exactly as GetString gives it, with no trimming,
                // formatting or null substitution here. A caller that concatenates it or passes it
                // to string.Format sees exactly what the resource entry holds, or null.
                return ResourceManager.GetString("_tsg_287", resourceCulture);
            }
        }
        public static string _tsg_2870 {
            get {
                return ResourceManager.GetString("_tsg_2870", resourceCulture);
            }
        }
        public static string _tsg_2871 {
            get {
                return ResourceManager.GetString("_tsg_2871", resourceCulture);
            }
        }
        public static string _tsg_2872 {
            get {
                return ResourceManager.GetString("_tsg_2872", resourceCulture);
            }
        }
        public static string _tsg_2873 {
            get {
                return ResourceManager.GetString("_tsg_2873", resourceCulture);
            }
        }
        public static string _tsg_2874 {
            get {
                return ResourceManager.GetString("_tsg_2874", resourceCulture);
            }
        }
        public static string _tsg_2875 {
            get {
                return ResourceManager.GetString("_tsg_2875", resourceCulture);
            }
        }
        public static string _tsg_2876 {
            get {
                return ResourceManager.GetString("_tsg_2876", resourceCulture);
            }
        }
        public static string _tsg_2877 {
            get {
                return ResourceManager.GetString("_tsg_2877", resourceCulture);
            }
        }
        public static string _tsg_2878 {
            get {
                return ResourceManager.GetString("_tsg_2878", resourceCulture);
            }
        }
        public static string _tsg_2879 {
            get {
                return ResourceManager.GetString("_tsg_2879", resourceCulture);
            }
        }
        public static string _tsg_288 {
            get {
                // With the standard ResourceManager, IgnoreCase starts out false, so the literal
                // must match the entry name's exact case; "_TSG_288" would not find this entry.
                return ResourceManager.GetString("_tsg_288", resourceCulture);
            }
        }
        public static string _tsg_2880 {
            get {
                return ResourceManager.GetString("_tsg_2880", resourceCulture);
            }
        }
        public static string _tsg_2881 {
            get {
                return ResourceManager.GetString("_tsg_2881", resourceCulture);
            }
        }
        public static string _tsg_2882 {
            get {
                return ResourceManager.GetString("_tsg_2882", resourceCulture);
            }
        }
        public static string _tsg_2883 {
            get {
                return ResourceManager.GetString("_tsg_2883", resourceCulture);
            }
        }
        public static string _tsg_2884 {
            get {
                return ResourceManager.GetString("_tsg_2884", resourceCulture);
            }
        }
        public static string _tsg_2885 {
            get {
                return ResourceManager.GetString("_tsg_2885", resourceCulture);
            }
        }
        public static string _tsg_2886 {
            get {
                return ResourceManager.GetString("_tsg_2886", resourceCulture);
            }
        }
        public static string _tsg_2887 {
            get {
                return ResourceManager.GetString("_tsg_2887", resourceCulture);
            }
        }
        public static string _tsg_2888 {
            get {
                return ResourceManager.GetString("_tsg_2888", resourceCulture);
            }
        }
        public static string _tsg_2889 {
            get {
                return ResourceManager.GetString("_tsg_2889", resourceCulture);
            }
        }
        public static string _tsg_289 {
            get {
                return ResourceManager.GetString("_tsg_289", resourceCulture);
            }
        }
        public static string _tsg_2890 {
            get {
                return ResourceManager.GetString("_tsg_2890", resourceCulture);
            }
        }
        public static string _tsg_2891 {
            get {
                return ResourceManager.GetString("_tsg_2891", resourceCulture);
            }
        }
        public static string _tsg_2892 {
            get {
                return ResourceManager.GetString("_tsg_2892", resourceCulture);
            }
        }
        public static string _tsg_2893 {
            get {
                return ResourceManager.GetString("_tsg_2893", resourceCulture);
            }
        }
        public static string _tsg_2894 {
            get {
                return ResourceManager.GetString("_tsg_2894", resourceCulture);
            }
        }
        public static string _tsg_2895 {
            get {
                return ResourceManager.GetString("_tsg_2895", resourceCulture);
            }
        }
        public static string _tsg_2896 {
            get {
                return ResourceManager.GetString("_tsg_2896", resourceCulture);
            }
        }
        public static string _tsg_2897 {
            get {
                return ResourceManager.GetString("_tsg_2897", resourceCulture);
            }
        }
        public static string _tsg_2898 {
            get {
                return ResourceManager.GetString("_tsg_2898", resourceCulture);
            }
        }
        public static string _tsg_2899 {
            get {
                return ResourceManager.GetString("_tsg_2899", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_29 lands after _tsg_2899 because at the seventh character '9' beats '8', and it
        /// precedes _tsg_290 as its prefix. Every declaration of the partial class Resources shares
        /// one set of member names. Declaring _tsg_29 a second time anywhere in that class is
        /// therefore a compile error.
        /// </summary>
        public static string _tsg_29 {
            get {
                return ResourceManager.GetString("_tsg_29", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_290 extends _tsg_29 by one character, so it sorts immediately after it and ahead of
        /// the four-digit keys beginning with "_tsg_290".
        /// </summary>
        public static string _tsg_290 {
            get {
                return ResourceManager.GetString("_tsg_290", resourceCulture);
            }
        }
        public static string _tsg_2901 {
            get {
                return ResourceManager.GetString("_tsg_2901", resourceCulture);
            }
        }
        public static string _tsg_2902 {
            get {
                return ResourceManager.GetString("_tsg_2902", resourceCulture);
            }
        }
        public static string _tsg_2903 {
            get {
                return ResourceManager.GetString("_tsg_2903", resourceCulture);
            }
        }
        public static string _tsg_2904 {
            get {
                return ResourceManager.GetString("_tsg_2904", resourceCulture);
            }
        }
        public static string _tsg_2905 {
            get {
                return ResourceManager.GetString("_tsg_2905", resourceCulture);
            }
        }
        public static string _tsg_2906 {
            get {
                return ResourceManager.GetString("_tsg_2906", resourceCulture);
            }
        }
        public static string _tsg_2907 {
            get {
                return ResourceManager.GetString("_tsg_2907", resourceCulture);
            }
        }
        public static string _tsg_2908 {
            get {
                return ResourceManager.GetString("_tsg_2908", resourceCulture);
            }
        }
        public static string _tsg_2909 {
            get {
                return ResourceManager.GetString("_tsg_2909", resourceCulture);
            }
        }
        public static string _tsg_291 {
            get {
                return ResourceManager.GetString("_tsg_291", resourceCulture);
            }
        }
        public static string _tsg_2910 {
            get {
                return ResourceManager.GetString("_tsg_2910", resourceCulture);
            }
        }
        public static string _tsg_2911 {
            get {
                return ResourceManager.GetString("_tsg_2911", resourceCulture);
            }
        }
        public static string _tsg_2912 {
            get {
                return ResourceManager.GetString("_tsg_2912", resourceCulture);
            }
        }
        public static string _tsg_2913 {
            get {
                return ResourceManager.GetString("_tsg_2913", resourceCulture);
            }
        }
        public static string _tsg_2914 {
            get {
                return ResourceManager.GetString("_tsg_2914", resourceCulture);
            }
        }
        public static string _tsg_2915 {
            get {
                return ResourceManager.GetString("_tsg_2915", resourceCulture);
            }
        }
        public static string _tsg_2916 {
            get {
                return ResourceManager.GetString("_tsg_2916", resourceCulture);
            }
        }
        public static string _tsg_2917 {
            get {
                return ResourceManager.GetString("_tsg_2917", resourceCulture);
            }
        }
        public static string _tsg_2918 {
            get {
                return ResourceManager.GetString("_tsg_2918", resourceCulture);
            }
        }
        public static string _tsg_2919 {
            get {
                return ResourceManager.GetString("_tsg_2919", resourceCulture);
            }
        }
        /// <summary>
        /// "_tsg_2919" and "_tsg_292" agree through "_tsg_29", then '1' is less than '2'. So every
        /// _tsg_291x key comes before _tsg_292 in this layout.
        /// </summary>
        public static string _tsg_292 {
            get {
                return ResourceManager.GetString("_tsg_292", resourceCulture);
            }
        }
        public static string _tsg_2920 {
            get {
                return ResourceManager.GetString("_tsg_2920", resourceCulture);
            }
        }
        public static string _tsg_2921 {
            get {
                return ResourceManager.GetString("_tsg_2921", resourceCulture);
            }
        }
        public static string _tsg_2922 {
            get {
                return ResourceManager.GetString("_tsg_2922", resourceCulture);
            }
        }
        public static string _tsg_2923 {
            get {
                return ResourceManager.GetString("_tsg_2923", resourceCulture);
            }
        }
        public static string _tsg_2924 {
            get {
                return ResourceManager.GetString("_tsg_2924", resourceCulture);
            }
        }
        public static string _tsg_2925 {
            get {
                return ResourceManager.GetString("_tsg_2925", resourceCulture);
            }
        }
        public static string _tsg_2926 {
            get {
                return ResourceManager.GetString("_tsg_2926", resourceCulture);
            }
        }
        public static string _tsg_2927 {
            get {
                return ResourceManager.GetString("_tsg_2927", resourceCulture);
            }
        }
        public static string _tsg_2928 {
            get {
                return ResourceManager.GetString("_tsg_2928", resourceCulture);
            }
        }
        public static string _tsg_2929 {
            get {
                return ResourceManager.GetString("_tsg_2929", resourceCulture);
            }
        }
        public static string _tsg_293 {
            get {
                return ResourceManager.GetString("_tsg_293", resourceCulture);
            }
        }
        public static string _tsg_2930 {
            get {
                return ResourceManager.GetString("_tsg_2930", resourceCulture);
            }
        }
        public static string _tsg_2931 {
            get {
                return ResourceManager.GetString("_tsg_2931", resourceCulture);
            }
        }
        public static string _tsg_2932 {
            get {
                return ResourceManager.GetString("_tsg_2932", resourceCulture);
            }
        }
        public static string _tsg_2933 {
            get {
                return ResourceManager.GetString("_tsg_2933", resourceCulture);
            }
        }
        public static string _tsg_2934 {
            get {
                return ResourceManager.GetString("_tsg_2934", resourceCulture);
            }
        }
        public static string _tsg_2935 {
            get {
                return ResourceManager.GetString("_tsg_2935", resourceCulture);
            }
        }
        public static string _tsg_2936 {
            get {
                return ResourceManager.GetString("_tsg_2936", resourceCulture);
            }
        }
        public static string _tsg_2937 {
            get {
                return ResourceManager.GetString("_tsg_2937", resourceCulture);
            }
        }
        public static string _tsg_2938 {
            get {
                return ResourceManager.GetString("_tsg_2938", resourceCulture);
            }
        }
        public static string _tsg_2939 {
            get {
                return ResourceManager.GetString("_tsg_2939", resourceCulture);
            }
        }
        public static string _tsg_294 {
            get {
                return ResourceManager.GetString("_tsg_294", resourceCulture);
            }
        }
        public static string _tsg_2940 {
            get {
                return ResourceManager.GetString("_tsg_2940", resourceCulture);
            }
        }
        public static string _tsg_2941 {
            get {
                return ResourceManager.GetString("_tsg_2941", resourceCulture);
            }
        }
        public static string _tsg_2942 {
            get {
                return ResourceManager.GetString("_tsg_2942", resourceCulture);
            }
        }
        public static string _tsg_2943 {
            get {
                return ResourceManager.GetString("_tsg_2943", resourceCulture);
            }
        }
        public static string _tsg_2944 {
            get {
                return ResourceManager.GetString("_tsg_2944", resourceCulture);
            }
        }
        public static string _tsg_2945 {
            get {
                return ResourceManager.GetString("_tsg_2945", resourceCulture);
            }
        }
        public static string _tsg_2946 {
            get {
                return ResourceManager.GetString("_tsg_2946", resourceCulture);
            }
        }
        public static string _tsg_2947 {
            get {
                return ResourceManager.GetString("_tsg_2947", resourceCulture);
            }
        }
        public static string _tsg_2948 {
            get {
                return ResourceManager.GetString("_tsg_2948", resourceCulture);
            }
        }
        public static string _tsg_2949 {
            get {
                return ResourceManager.GetString("_tsg_2949", resourceCulture);
            }
        }
        public static string _tsg_295 {
            get {
                return ResourceManager.GetString("_tsg_295", resourceCulture);
            }
        }
        public static string _tsg_2950 {
            get {
                return ResourceManager.GetString("_tsg_2950", resourceCulture);
            }
        }
        public static string _tsg_2951 {
            get {
                return ResourceManager.GetString("_tsg_2951", resourceCulture);
            }
        }
        public static string _tsg_2952 {
            get {
                return ResourceManager.GetString("_tsg_2952", resourceCulture);
            }
        }
        public static string _tsg_2953 {
            get {
                return ResourceManager.GetString("_tsg_2953", resourceCulture);
            }
        }
        public static string _tsg_2954 {
            get {
                return ResourceManager.GetString("_tsg_2954", resourceCulture);
            }
        }
        public static string _tsg_2955 {
            get {
                return ResourceManager.GetString("_tsg_2955", resourceCulture);
            }
        }
        public static string _tsg_2956 {
            get {
                return ResourceManager.GetString("_tsg_2956", resourceCulture);
            }
        }
        public static string _tsg_2957 {
            get {
                return ResourceManager.GetString("_tsg_2957", resourceCulture);
            }
        }
        public static string _tsg_2958 {
            get {
                return ResourceManager.GetString("_tsg_2958", resourceCulture);
            }
        }
        public static string _tsg_2959 {
            get {
                return ResourceManager.GetString("_tsg_2959", resourceCulture);
            }
        }
        public static string _tsg_296 {
            get {
                return ResourceManager.GetString("_tsg_296", resourceCulture);
            }
        }
        public static string _tsg_2960 {
            get {
                return ResourceManager.GetString("_tsg_2960", resourceCulture);
            }
        }
        public static string _tsg_2961 {
            get {
                return ResourceManager.GetString("_tsg_2961", resourceCulture);
            }
        }
        public static string _tsg_2962 {
            get {
                // A worked case with the standard manager: if resourceCulture is fr-FR, this
                // lookup tries fr-FR resources, then fr, then the default resources. It returns
                // the first entry found under the name.
                return ResourceManager.GetString("_tsg_2962", resourceCulture);
            }
        }
        public static string _tsg_2963 {
            get {
                return ResourceManager.GetString("_tsg_2963", resourceCulture);
            }
        }
        public static string _tsg_2964 {
            get {
                return ResourceManager.GetString("_tsg_2964", resourceCulture);
            }
        }
        public static string _tsg_2965 {
            get {
                return ResourceManager.GetString("_tsg_2965", resourceCulture);
            }
        }
        public static string _tsg_2966 {
            get {
                return ResourceManager.GetString("_tsg_2966", resourceCulture);
            }
        }
        public static string _tsg_2967 {
            get {
                return ResourceManager.GetString("_tsg_2967", resourceCulture);
            }
        }
        public static string _tsg_2968 {
            get {
                return ResourceManager.GetString("_tsg_2968", resourceCulture);
            }
        }
        public static string _tsg_2969 {
            get {
                return ResourceManager.GetString("_tsg_2969", resourceCulture);
            }
        }
        public static string _tsg_297 {
            get {
                return ResourceManager.GetString("_tsg_297", resourceCulture);
            }
        }
        public static string _tsg_2970 {
            get {
                return ResourceManager.GetString("_tsg_2970", resourceCulture);
            }
        }
        public static string _tsg_2971 {
            get {
                return ResourceManager.GetString("_tsg_2971", resourceCulture);
            }
        }
        public static string _tsg_2972 {
            get {
                return ResourceManager.GetString("_tsg_2972", resourceCulture);
            }
        }
        public static string _tsg_2973 {
            get {
                return ResourceManager.GetString("_tsg_2973", resourceCulture);
            }
        }
        public static string _tsg_2974 {
            get {
                return ResourceManager.GetString("_tsg_2974", resourceCulture);
            }
        }
        public static string _tsg_2975 {
            get {
                return ResourceManager.GetString("_tsg_2975", resourceCulture);
            }
        }
        public static string _tsg_2976 {
            get {
                return ResourceManager.GetString("_tsg_2976", resourceCulture);
            }
        }
        public static string _tsg_2977 {
            get {
                return ResourceManager.GetString("_tsg_2977", resourceCulture);
            }
        }
        public static string _tsg_2978 {
            get {
                return ResourceManager.GetString("_tsg_2978", resourceCulture);
            }
        }
        public static string _tsg_2979 {
            get {
                return ResourceManager.GetString("_tsg_2979", resourceCulture);
            }
        }
        public static string _tsg_298 {
            get {
                return ResourceManager.GetString("_tsg_298", resourceCulture);
            }
        }
        public static string _tsg_2980 {
            get {
                return ResourceManager.GetString("_tsg_2980", resourceCulture);
            }
        }
        public static string _tsg_2981 {
            get {
                return ResourceManager.GetString("_tsg_2981", resourceCulture);
            }
        }
        public static string _tsg_2982 {
            get {
                return ResourceManager.GetString("_tsg_2982", resourceCulture);
            }
        }
        public static string _tsg_2983 {
            get {
                return ResourceManager.GetString("_tsg_2983", resourceCulture);
            }
        }
        public static string _tsg_2984 {
            get {
                return ResourceManager.GetString("_tsg_2984", resourceCulture);
            }
        }
        public static string _tsg_2985 {
            get {
                return ResourceManager.GetString("_tsg_2985", resourceCulture);
            }
        }
        public static string _tsg_2986 {
            get {
                return ResourceManager.GetString("_tsg_2986", resourceCulture);
            }
        }
        public static string _tsg_2987 {
            get {
                return ResourceManager.GetString("_tsg_2987", resourceCulture);
            }
        }
        public static string _tsg_2988 {
            get {
                return ResourceManager.GetString("_tsg_2988", resourceCulture);
            }
        }
        public static string _tsg_2989 {
            get {
                return ResourceManager.GetString("_tsg_2989", resourceCulture);
            }
        }
        public static string _tsg_299 {
            get {
                return ResourceManager.GetString("_tsg_299", resourceCulture);
            }
        }
        public static string _tsg_2990 {
            get {
                return ResourceManager.GetString("_tsg_2990", resourceCulture);
            }
        }
        public static string _tsg_2991 {
            get {
                return ResourceManager.GetString("_tsg_2991", resourceCulture);
            }
        }
        public static string _tsg_2992 {
            get {
                return ResourceManager.GetString("_tsg_2992", resourceCulture);
            }
        }
        public static string _tsg_2993 {
            get {
                return ResourceManager.GetString("_tsg_2993", resourceCulture);
            }
        }
        public static string _tsg_2994 {
            get {
                return ResourceManager.GetString("_tsg_2994", resourceCulture);
            }
        }
        public static string _tsg_2995 {
            get {
                return ResourceManager.GetString("_tsg_2995", resourceCulture);
            }
        }
        public static string _tsg_2996 {
            get {
                return ResourceManager.GetString("_tsg_2996", resourceCulture);
            }
        }
        public static string _tsg_2997 {
            get {
                return ResourceManager.GetString("_tsg_2997", resourceCulture);
            }
        }
        public static string _tsg_2998 {
            get {
                return ResourceManager.GetString("_tsg_2998", resourceCulture);
            }
        }
        public static string _tsg_2999 {
            get {
                return ResourceManager.GetString("_tsg_2999", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_3 comes right after _tsg_2999 because the two first differ at the sixth character,
        /// '3' against '2'. The one-digit key therefore outranks every key whose digits start with
        /// 2, whatever their length.
        /// </summary>
        public static string _tsg_3 {
            get {
                return ResourceManager.GetString("_tsg_3", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_30 follows _tsg_3 as its one-character extension, and _tsg_300 follows _tsg_30 the
        /// same way. The result is the chain 3, 30, 300, 3000 in four consecutive properties.
        /// </summary>
        public static string _tsg_30 {
            get {
                return ResourceManager.GetString("_tsg_30", resourceCulture);
            }
        }
        public static string _tsg_300 {
            get {
                return ResourceManager.GetString("_tsg_300", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_3000 extends _tsg_300 and starts a run in which _tsg_3001 to _tsg_3009 follow in
        /// final-digit order. _tsg_301 then breaks the run because it differs at an earlier
        /// character.
        /// </summary>
        public static string _tsg_3000 {
            get {
                return ResourceManager.GetString("_tsg_3000", resourceCulture);
            }
        }
        public static string _tsg_3001 {
            get {
                return ResourceManager.GetString("_tsg_3001", resourceCulture);
            }
        }
        public static string _tsg_3002 {
            get {
                return ResourceManager.GetString("_tsg_3002", resourceCulture);
            }
        }
        public static string _tsg_3003 {
            get {
                return ResourceManager.GetString("_tsg_3003", resourceCulture);
            }
        }
        public static string _tsg_3004 {
            get {
                return ResourceManager.GetString("_tsg_3004", resourceCulture);
            }
        }
        public static string _tsg_3005 {
            get {
                return ResourceManager.GetString("_tsg_3005", resourceCulture);
            }
        }
        public static string _tsg_3006 {
            get {
                return ResourceManager.GetString("_tsg_3006", resourceCulture);
            }
        }
        public static string _tsg_3007 {
            get {
                return ResourceManager.GetString("_tsg_3007", resourceCulture);
            }
        }
        public static string _tsg_3008 {
            get {
                // With the standard manager, if the entry under this name holds a non-string
                // object, GetString throws InvalidOperationException instead of converting it.
                // This property works only for string entries.
                return ResourceManager.GetString("_tsg_3008", resourceCulture);
            }
        }
        public static string _tsg_3009 {
            get {
                return ResourceManager.GetString("_tsg_3009", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_301 comes after _tsg_3009 because, after the shared "_tsg_30", '1' is greater than
        /// '0'. All ten keys _tsg_3000 to _tsg_3009 precede it.
        /// </summary>
        public static string _tsg_301 {
            get {
                return ResourceManager.GetString("_tsg_301", resourceCulture);
            }
        }
        public static string _tsg_3010 {
            get {
                return ResourceManager.GetString("_tsg_3010", resourceCulture);
            }
        }
        public static string _tsg_3011 {
            get {
                return ResourceManager.GetString("_tsg_3011", resourceCulture);
            }
        }
        public static string _tsg_3012 {
            get {
                return ResourceManager.GetString("_tsg_3012", resourceCulture);
            }
        }
        public static string _tsg_3013 {
            get {
                return ResourceManager.GetString("_tsg_3013", resourceCulture);
            }
        }
        public static string _tsg_3014 {
            get {
                return ResourceManager.GetString("_tsg_3014", resourceCulture);
            }
        }
        public static string _tsg_3015 {
            get {
                return ResourceManager.GetString("_tsg_3015", resourceCulture);
            }
        }
        public static string _tsg_3016 {
            get {
                return ResourceManager.GetString("_tsg_3016", resourceCulture);
            }
        }
        public static string _tsg_3017 {
            get {
                return ResourceManager.GetString("_tsg_3017", resourceCulture);
            }
        }
        public static string _tsg_3018 {
            get {
                return ResourceManager.GetString("_tsg_3018", resourceCulture);
            }
        }
        public static string _tsg_3019 {
            get {
                return ResourceManager.GetString("_tsg_3019", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_302 follows _tsg_3019 by the same comparison: after "_tsg_30", '2' outranks '1'. It
        /// then heads the _tsg_3020 to _tsg_3029 run.
        /// </summary>
        public static string _tsg_302 {
            get {
                return ResourceManager.GetString("_tsg_302", resourceCulture);
            }
        }
        public static string _tsg_3020 {
            get {
                return ResourceManager.GetString("_tsg_3020", resourceCulture);
            }
        }
        public static string _tsg_3021 {
            get {
                return ResourceManager.GetString("_tsg_3021", resourceCulture);
            }
        }
        public static string _tsg_3022 {
            get {
                return ResourceManager.GetString("_tsg_3022", resourceCulture);
            }
        }
        public static string _tsg_3023 {
            get {
                return ResourceManager.GetString("_tsg_3023", resourceCulture);
            }
        }
        public static string _tsg_3024 {
            get {
                return ResourceManager.GetString("_tsg_3024", resourceCulture);
            }
        }
        public static string _tsg_3025 {
            get {
                return ResourceManager.GetString("_tsg_3025", resourceCulture);
            }
        }
        public static string _tsg_3026 {
            get {
                return ResourceManager.GetString("_tsg_3026", resourceCulture);
            }
        }
        public static string _tsg_3027 {
            get {
                return ResourceManager.GetString("_tsg_3027", resourceCulture);
            }
        }
        public static string _tsg_3028 {
            get {
                return ResourceManager.GetString("_tsg_3028", resourceCulture);
            }
        }
        public static string _tsg_3029 {
            get {
                return ResourceManager.GetString("_tsg_3029", resourceCulture);
            }
        }
        public static string _tsg_303 {
            get {
                return ResourceManager.GetString("_tsg_303", resourceCulture);
            }
        }
        public static string _tsg_3030 {
            get {
                // If the standard manager finds no resource set at all, not even the default one,
                // this getter throws MissingManifestResourceException instead of returning null.
                // That failure appears at the first property read, not earlier.
                return ResourceManager.GetString("_tsg_3030", resourceCulture);
            }
        }
        public static string _tsg_3031 {
            get {
                return ResourceManager.GetString("_tsg_3031", resourceCulture);
            }
        }
        public static string _tsg_3032 {
            get {
                return ResourceManager.GetString("_tsg_3032", resourceCulture);
            }
        }
        public static string _tsg_3033 {
            get {
                return ResourceManager.GetString("_tsg_3033", resourceCulture);
            }
        }
        public static string _tsg_3034 {
            get {
                return ResourceManager.GetString("_tsg_3034", resourceCulture);
            }
        }
        public static string _tsg_3035 {
            get {
                return ResourceManager.GetString("_tsg_3035", resourceCulture);
            }
        }
        public static string _tsg_3036 {
            get {
                return ResourceManager.GetString("_tsg_3036", resourceCulture);
            }
        }
        public static string _tsg_3037 {
            get {
                return ResourceManager.GetString("_tsg_3037", resourceCulture);
            }
        }
        public static string _tsg_3038 {
            get {
                return ResourceManager.GetString("_tsg_3038", resourceCulture);
            }
        }
        public static string _tsg_3039 {
            get {
                return ResourceManager.GetString("_tsg_3039", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_304 follows _tsg_3039 because after "_tsg_30" the character '4' outranks '3'. It
        /// opens the run _tsg_3040 to _tsg_3049.
        /// </summary>
        public static string _tsg_304 {
            get {
                return ResourceManager.GetString("_tsg_304", resourceCulture);
            }
        }
        public static string _tsg_3040 {
            get {
                return ResourceManager.GetString("_tsg_3040", resourceCulture);
            }
        }
        public static string _tsg_3041 {
            get {
                return ResourceManager.GetString("_tsg_3041", resourceCulture);
            }
        }
        public static string _tsg_3042 {
            get {
                return ResourceManager.GetString("_tsg_3042", resourceCulture);
            }
        }
        public static string _tsg_3043 {
            get {
                return ResourceManager.GetString("_tsg_3043", resourceCulture);
            }
        }
        public static string _tsg_3044 {
            get {
                return ResourceManager.GetString("_tsg_3044", resourceCulture);
            }
        }
        public static string _tsg_3045 {
            get {
                return ResourceManager.GetString("_tsg_3045", resourceCulture);
            }
        }
        public static string _tsg_3046 {
            get {
                return ResourceManager.GetString("_tsg_3046", resourceCulture);
            }
        }
        public static string _tsg_3047 {
            get {
                return ResourceManager.GetString("_tsg_3047", resourceCulture);
            }
        }
        public static string _tsg_3048 {
            get {
                return ResourceManager.GetString("_tsg_3048", resourceCulture);
            }
        }
        public static string _tsg_3049 {
            get {
                return ResourceManager.GetString("_tsg_3049", resourceCulture);
            }
        }
        /// <summary>
        /// _tsg_305 comes before _tsg_3050, _tsg_3051 and _tsg_3052 as their prefix. In this
        /// declaration that group has three four-digit extensions.
        /// </summary>
        public static string _tsg_305 {
            get {
                return ResourceManager.GetString("_tsg_305", resourceCulture);
            }
        }
        public static string _tsg_3050 {
            get {
                return ResourceManager.GetString("_tsg_3050", resourceCulture);
            }
        }
        public static string _tsg_3051 {
            get {
                return ResourceManager.GetString("_tsg_3051", resourceCulture);
            }
        }
        /// <summary>
        /// "_tsg_3052" ranks after "_tsg_3051" by its final digit, so it is the last property of
        /// this sorted block.
        /// </summary>
        public static string _tsg_3052 {
            get {
                return ResourceManager.GetString("_tsg_3052", resourceCulture);
            }
        }
    }
}
