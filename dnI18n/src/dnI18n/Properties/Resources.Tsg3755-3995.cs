/*
 * Exposes a run of string entries as static read-only properties: each getter passes its own key
 * text and the shared resourceCulture value to Resources.ResourceManager.GetString and returns the
 * result unchanged. Nothing is stored here, so every read does a fresh lookup with whatever
 * resourceCulture holds at that moment. The properties have no logic of their own and do not
 * depend on one another, so they can be read in any order. They are laid out in ordinal string
 * order, not numeric order, which is why short names such as _tsg_376, _tsg_38 and _tsg_39 sit
 * among the four-digit ones.
 */
namespace dnI18n.Properties {
    public partial class Resources {
        
        /// <summary>
        /// _tsg_3755 comes before _tsg_3756 in ordinal order because both start with _tsg_375 and
        /// '5' sorts before '6'. The property is static, so callers read it as Resources._tsg_3755
        /// without creating an instance.
        /// </summary>
        public static string _tsg_3755 {
            // Only a getter is declared, so callers cannot assign to this property; its text can
            // change only through the lookup below.
            get {
                // The string literal is the lookup key, and only by convention does it match the
                // property name. Renaming the property leaves the lookup unchanged. Editing the
                // literal alone makes this getter ask for a different entry.
                return Resources.ResourceManager.GetString("_tsg_3755", resourceCulture);
            }
        }
        
        public static string _tsg_3756 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3756", resourceCulture);
            }
        }
        
        public static string _tsg_3757 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3757", resourceCulture);
            }
        }
        
        public static string _tsg_3758 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3758", resourceCulture);
            }
        }
        
        public static string _tsg_3759 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3759", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_376 sits between _tsg_3759 and _tsg_3760 because names are compared as text.
        /// Against _tsg_3759 the third digit decides ('5' before '6'). Against _tsg_3760, _tsg_376
        /// is a prefix, and the shorter string sorts first.
        /// </summary>
        public static string _tsg_376 {
            get {
                // No copy of the result is kept, so if resourceCulture changes between two reads
                // of _tsg_376, the second read asks for the text under the new culture.
                return Resources.ResourceManager.GetString("_tsg_376", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows _tsg_376 because _tsg_376 is its prefix. Numerically 3760 is about ten times
        /// 376, but the layout goes by characters, not by value.
        /// </summary>
        public static string _tsg_3760 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3760", resourceCulture);
            }
        }
        
        public static string _tsg_3761 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3761", resourceCulture);
            }
        }
        
        public static string _tsg_3762 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3762", resourceCulture);
            }
        }
        
        public static string _tsg_3763 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3763", resourceCulture);
            }
        }
        
        public static string _tsg_3764 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3764", resourceCulture);
            }
        }
        
        public static string _tsg_3765 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3765", resourceCulture);
            }
        }
        
        public static string _tsg_3766 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3766", resourceCulture);
            }
        }
        
        public static string _tsg_3767 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3767", resourceCulture);
            }
        }
        
        public static string _tsg_3768 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3768", resourceCulture);
            }
        }
        
        public static string _tsg_3769 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3769", resourceCulture);
            }
        }
        
        /// <summary>
        /// Placed after _tsg_3769 because at the third digit '6' sorts before '7'. Placed before
        /// _tsg_3770 because _tsg_377 is a prefix of it.
        /// </summary>
        public static string _tsg_377 {
            get {
                // The value comes straight from GetString with no trimming, formatting or default,
                // so any placeholder filling or empty-text handling is the caller's job.
                return Resources.ResourceManager.GetString("_tsg_377", resourceCulture);
            }
        }
        
        public static string _tsg_3770 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3770", resourceCulture);
            }
        }
        
        public static string _tsg_3771 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3771", resourceCulture);
            }
        }
        
        public static string _tsg_3772 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3772", resourceCulture);
            }
        }
        
        public static string _tsg_3773 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3773", resourceCulture);
            }
        }
        
        public static string _tsg_3774 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3774", resourceCulture);
            }
        }
        
        public static string _tsg_3775 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3775", resourceCulture);
            }
        }
        
        public static string _tsg_3776 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3776", resourceCulture);
            }
        }
        
        public static string _tsg_3777 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3777", resourceCulture);
            }
        }
        
        public static string _tsg_3778 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3778", resourceCulture);
            }
        }
        
        public static string _tsg_3779 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3779", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same text ordering places _tsg_378 after _tsg_3779 ('7' before '8' at the third
        /// digit) and before _tsg_3780, which it prefixes.
        /// </summary>
        public static string _tsg_378 {
            get {
                // The getter is an expression of the current lookup state. Two reads with the same
                // resourceCulture ask the same question twice, and neither read is served from the
                // other.
                return Resources.ResourceManager.GetString("_tsg_378", resourceCulture);
            }
        }
        
        public static string _tsg_3780 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3780", resourceCulture);
            }
        }
        
        public static string _tsg_3781 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3781", resourceCulture);
            }
        }
        
        public static string _tsg_3782 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3782", resourceCulture);
            }
        }
        
        public static string _tsg_3783 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3783", resourceCulture);
            }
        }
        
        public static string _tsg_3784 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3784", resourceCulture);
            }
        }
        
        public static string _tsg_3785 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3785", resourceCulture);
            }
        }
        
        public static string _tsg_3786 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3786", resourceCulture);
            }
        }
        
        public static string _tsg_3787 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3787", resourceCulture);
            }
        }
        
        public static string _tsg_3788 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3788", resourceCulture);
            }
        }
        
        public static string _tsg_3789 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3789", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_379 follows _tsg_3789 because '8' sorts before '9' at the third digit, and it
        /// precedes _tsg_3790 because it is that name's prefix.
        /// </summary>
        public static string _tsg_379 {
            get {
                return Resources.ResourceManager.GetString("_tsg_379", resourceCulture);
            }
        }
        
        public static string _tsg_3790 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3790", resourceCulture);
            }
        }
        
        public static string _tsg_3791 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3791", resourceCulture);
            }
        }
        
        public static string _tsg_3792 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3792", resourceCulture);
            }
        }
        
        public static string _tsg_3793 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3793", resourceCulture);
            }
        }
        
        public static string _tsg_3794 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3794", resourceCulture);
            }
        }
        
        public static string _tsg_3795 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3795", resourceCulture);
            }
        }
        
        public static string _tsg_3796 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3796", resourceCulture);
            }
        }
        
        public static string _tsg_3797 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3797", resourceCulture);
            }
        }
        
        public static string _tsg_3798 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3798", resourceCulture);
            }
        }
        
        public static string _tsg_3799 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3799", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_38 comes right after _tsg_3799. The two differ at the second digit, where '7' sorts
        /// before '8', so every name beginning _tsg_37 sorts ahead of it whatever its length.
        /// </summary>
        public static string _tsg_38 {
            get {
                // The key is matched as a whole string, so _tsg_38 and _tsg_380 name separate
                // entries even though one is a prefix of the other. The digits are never parsed as
                // a number.
                return Resources.ResourceManager.GetString("_tsg_38", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_380 is sandwiched between two names that contain it or are contained by it: _tsg_38
        /// is its prefix and it is the prefix of _tsg_3800, so prefix order alone places it here.
        /// </summary>
        public static string _tsg_380 {
            get {
                // As in every getter of this class, resourceCulture is passed on each call rather
                // than fixed when the property is defined, so the culture in effect is the one at
                // read time.
                return Resources.ResourceManager.GetString("_tsg_380", resourceCulture);
            }
        }
        
        public static string _tsg_3800 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3800", resourceCulture);
            }
        }
        
        public static string _tsg_3801 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3801", resourceCulture);
            }
        }
        
        public static string _tsg_3802 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3802", resourceCulture);
            }
        }
        
        public static string _tsg_3803 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3803", resourceCulture);
            }
        }
        
        public static string _tsg_3804 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3804", resourceCulture);
            }
        }
        
        public static string _tsg_3805 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3805", resourceCulture);
            }
        }
        
        public static string _tsg_3806 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3806", resourceCulture);
            }
        }
        
        public static string _tsg_3807 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3807", resourceCulture);
            }
        }
        
        public static string _tsg_3808 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3808", resourceCulture);
            }
        }
        
        public static string _tsg_3809 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3809", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_3809 sorts before _tsg_381 because at the third digit '0' precedes '1', and
        /// _tsg_381 sorts before _tsg_3810 by the prefix rule.
        /// </summary>
        public static string _tsg_381 {
            get {
                return Resources.ResourceManager.GetString("_tsg_381", resourceCulture);
            }
        }
        
        public static string _tsg_3810 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3810", resourceCulture);
            }
        }
        
        public static string _tsg_3811 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3811", resourceCulture);
            }
        }
        
        public static string _tsg_3812 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3812", resourceCulture);
            }
        }
        
        public static string _tsg_3813 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3813", resourceCulture);
            }
        }
        
        public static string _tsg_3814 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3814", resourceCulture);
            }
        }
        
        public static string _tsg_3815 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3815", resourceCulture);
            }
        }
        
        public static string _tsg_3816 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3816", resourceCulture);
            }
        }
        
        public static string _tsg_3817 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3817", resourceCulture);
            }
        }
        
        public static string _tsg_3818 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3818", resourceCulture);
            }
        }
        
        public static string _tsg_3819 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3819", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_382 follows _tsg_3819 ('1' before '2' at the third digit) and leads _tsg_3820,
        /// which extends it by one character.
        /// </summary>
        public static string _tsg_382 {
            get {
                // The literal key and the property name are written separately, so a search for
                // this entry by key must look at the string argument, not only at the member name.
                return Resources.ResourceManager.GetString("_tsg_382", resourceCulture);
            }
        }
        
        public static string _tsg_3820 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3820", resourceCulture);
            }
        }
        
        public static string _tsg_3821 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3821", resourceCulture);
            }
        }
        
        public static string _tsg_3822 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3822", resourceCulture);
            }
        }
        
        public static string _tsg_3823 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3823", resourceCulture);
            }
        }
        
        public static string _tsg_3824 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3824", resourceCulture);
            }
        }
        
        public static string _tsg_3825 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3825", resourceCulture);
            }
        }
        
        public static string _tsg_3826 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3826", resourceCulture);
            }
        }
        
        public static string _tsg_3827 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3827", resourceCulture);
            }
        }
        
        public static string _tsg_3828 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3828", resourceCulture);
            }
        }
        
        public static string _tsg_3829 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3829", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ordered after _tsg_3829 and before _tsg_3830 by the same character-by-character rule
        /// used throughout this class.
        /// </summary>
        public static string _tsg_383 {
            get {
                return Resources.ResourceManager.GetString("_tsg_383", resourceCulture);
            }
        }
        
        public static string _tsg_3830 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3830", resourceCulture);
            }
        }
        
        public static string _tsg_3831 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3831", resourceCulture);
            }
        }
        
        public static string _tsg_3832 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3832", resourceCulture);
            }
        }
        
        public static string _tsg_3833 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3833", resourceCulture);
            }
        }
        
        public static string _tsg_3834 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3834", resourceCulture);
            }
        }
        
        public static string _tsg_3835 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3835", resourceCulture);
            }
        }
        
        public static string _tsg_3836 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3836", resourceCulture);
            }
        }
        
        public static string _tsg_3837 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3837", resourceCulture);
            }
        }
        
        public static string _tsg_3838 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3838", resourceCulture);
            }
        }
        
        public static string _tsg_3839 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3839", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_384 lands after _tsg_3839 because '3' precedes '4' at the third digit.
        /// </summary>
        public static string _tsg_384 {
            get {
                return Resources.ResourceManager.GetString("_tsg_384", resourceCulture);
            }
        }
        
        public static string _tsg_3840 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3840", resourceCulture);
            }
        }
        
        public static string _tsg_3841 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3841", resourceCulture);
            }
        }
        
        public static string _tsg_3842 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3842", resourceCulture);
            }
        }
        
        public static string _tsg_3843 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3843", resourceCulture);
            }
        }
        
        public static string _tsg_3844 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3844", resourceCulture);
            }
        }
        
        public static string _tsg_3845 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3845", resourceCulture);
            }
        }
        
        public static string _tsg_3846 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3846", resourceCulture);
            }
        }
        
        public static string _tsg_3847 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3847", resourceCulture);
            }
        }
        
        public static string _tsg_3848 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3848", resourceCulture);
            }
        }
        
        public static string _tsg_3849 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3849", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_385 sits between _tsg_3849 and _tsg_3850 for the same reason: the third digit
        /// decides against the first, and the prefix rule against the second.
        /// </summary>
        public static string _tsg_385 {
            get {
                // The getter has no side effects besides the lookup, so reading it repeatedly, or
                // never, does not change any other property's result.
                return Resources.ResourceManager.GetString("_tsg_385", resourceCulture);
            }
        }
        
        public static string _tsg_3850 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3850", resourceCulture);
            }
        }
        
        public static string _tsg_3851 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3851", resourceCulture);
            }
        }
        
        public static string _tsg_3852 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3852", resourceCulture);
            }
        }
        
        public static string _tsg_3853 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3853", resourceCulture);
            }
        }
        
        public static string _tsg_3854 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3854", resourceCulture);
            }
        }
        
        public static string _tsg_3855 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3855", resourceCulture);
            }
        }
        
        public static string _tsg_3856 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3856", resourceCulture);
            }
        }
        
        public static string _tsg_3857 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3857", resourceCulture);
            }
        }
        
        public static string _tsg_3858 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3858", resourceCulture);
            }
        }
        
        public static string _tsg_3859 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3859", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_386 follows _tsg_3859 ('5' before '6' at the third digit) and precedes _tsg_3860,
        /// which it prefixes.
        /// </summary>
        public static string _tsg_386 {
            get {
                return Resources.ResourceManager.GetString("_tsg_386", resourceCulture);
            }
        }
        
        public static string _tsg_3860 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3860", resourceCulture);
            }
        }
        
        public static string _tsg_3861 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3861", resourceCulture);
            }
        }
        
        public static string _tsg_3862 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3862", resourceCulture);
            }
        }
        
        public static string _tsg_3863 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3863", resourceCulture);
            }
        }
        
        public static string _tsg_3864 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3864", resourceCulture);
            }
        }
        
        public static string _tsg_3865 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3865", resourceCulture);
            }
        }
        
        public static string _tsg_3866 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3866", resourceCulture);
            }
        }
        
        public static string _tsg_3867 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3867", resourceCulture);
            }
        }
        
        public static string _tsg_3868 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3868", resourceCulture);
            }
        }
        
        public static string _tsg_3869 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3869", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_387 is placed after _tsg_3869 and before _tsg_3870 by ordinal comparison of the
        /// names.
        /// </summary>
        public static string _tsg_387 {
            get {
                return Resources.ResourceManager.GetString("_tsg_387", resourceCulture);
            }
        }
        
        public static string _tsg_3870 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3870", resourceCulture);
            }
        }
        
        public static string _tsg_3871 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3871", resourceCulture);
            }
        }
        
        public static string _tsg_3872 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3872", resourceCulture);
            }
        }
        
        public static string _tsg_3873 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3873", resourceCulture);
            }
        }
        
        public static string _tsg_3874 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3874", resourceCulture);
            }
        }
        
        public static string _tsg_3875 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3875", resourceCulture);
            }
        }
        
        public static string _tsg_3876 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3876", resourceCulture);
            }
        }
        
        public static string _tsg_3877 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3877", resourceCulture);
            }
        }
        
        public static string _tsg_3878 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3878", resourceCulture);
            }
        }
        
        public static string _tsg_3879 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3879", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_388 follows _tsg_3879 because '7' sorts before '8' at the third digit.
        /// </summary>
        public static string _tsg_388 {
            get {
                return Resources.ResourceManager.GetString("_tsg_388", resourceCulture);
            }
        }
        
        public static string _tsg_3880 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3880", resourceCulture);
            }
        }
        
        public static string _tsg_3881 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3881", resourceCulture);
            }
        }
        
        public static string _tsg_3882 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3882", resourceCulture);
            }
        }
        
        public static string _tsg_3883 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3883", resourceCulture);
            }
        }
        
        public static string _tsg_3884 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3884", resourceCulture);
            }
        }
        
        public static string _tsg_3885 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3885", resourceCulture);
            }
        }
        
        public static string _tsg_3886 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3886", resourceCulture);
            }
        }
        
        public static string _tsg_3887 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3887", resourceCulture);
            }
        }
        
        public static string _tsg_3888 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3888", resourceCulture);
            }
        }
        
        public static string _tsg_3889 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3889", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_389 sits after _tsg_3889 and before _tsg_3890. Only the third digit separates it
        /// from the first, and it is a prefix of the second.
        /// </summary>
        public static string _tsg_389 {
            get {
                // Because each property is static, all callers share the same class-level
                // resourceCulture. A change made for one caller affects what every later read of
                // this property returns.
                return Resources.ResourceManager.GetString("_tsg_389", resourceCulture);
            }
        }
        
        public static string _tsg_3890 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3890", resourceCulture);
            }
        }
        
        public static string _tsg_3891 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3891", resourceCulture);
            }
        }
        
        public static string _tsg_3892 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3892", resourceCulture);
            }
        }
        
        public static string _tsg_3893 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3893", resourceCulture);
            }
        }
        
        public static string _tsg_3894 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3894", resourceCulture);
            }
        }
        
        public static string _tsg_3895 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3895", resourceCulture);
            }
        }
        
        public static string _tsg_3896 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3896", resourceCulture);
            }
        }
        
        public static string _tsg_3897 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3897", resourceCulture);
            }
        }
        
        public static string _tsg_3898 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3898", resourceCulture);
            }
        }
        
        public static string _tsg_3899 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3899", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_39 follows _tsg_3899 because the names differ at the second digit, where '8' sorts
        /// before '9', so every name starting _tsg_38 comes first regardless of length.
        /// </summary>
        public static string _tsg_39 {
            get {
                // Same pattern as the other getters: fixed key text, current culture, result
                // returned as is.
                return Resources.ResourceManager.GetString("_tsg_39", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_390 sits between _tsg_39, its prefix, and _tsg_3900, which it prefixes.
        /// </summary>
        public static string _tsg_390 {
            get {
                return Resources.ResourceManager.GetString("_tsg_390", resourceCulture);
            }
        }
        
        public static string _tsg_3900 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3900", resourceCulture);
            }
        }
        
        public static string _tsg_3901 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3901", resourceCulture);
            }
        }
        
        public static string _tsg_3902 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3902", resourceCulture);
            }
        }
        
        public static string _tsg_3903 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3903", resourceCulture);
            }
        }
        
        public static string _tsg_3904 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3904", resourceCulture);
            }
        }
        
        public static string _tsg_3905 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3905", resourceCulture);
            }
        }
        
        public static string _tsg_3906 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3906", resourceCulture);
            }
        }
        
        public static string _tsg_3907 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3907", resourceCulture);
            }
        }
        
        public static string _tsg_3908 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3908", resourceCulture);
            }
        }
        
        public static string _tsg_3909 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3909", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_391 comes after _tsg_3909 ('0' before '1' at the third digit) and before _tsg_3910.
        /// </summary>
        public static string _tsg_391 {
            get {
                return Resources.ResourceManager.GetString("_tsg_391", resourceCulture);
            }
        }
        
        public static string _tsg_3910 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3910", resourceCulture);
            }
        }
        
        public static string _tsg_3911 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3911", resourceCulture);
            }
        }
        
        public static string _tsg_3912 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3912", resourceCulture);
            }
        }
        
        public static string _tsg_3913 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3913", resourceCulture);
            }
        }
        
        public static string _tsg_3914 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3914", resourceCulture);
            }
        }
        
        public static string _tsg_3915 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3915", resourceCulture);
            }
        }
        
        public static string _tsg_3916 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3916", resourceCulture);
            }
        }
        
        public static string _tsg_3917 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3917", resourceCulture);
            }
        }
        
        public static string _tsg_3918 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3918", resourceCulture);
            }
        }
        
        public static string _tsg_3919 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3919", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_392 follows _tsg_3919 and leads _tsg_3920 under the same ordinal rule.
        /// </summary>
        public static string _tsg_392 {
            get {
                return Resources.ResourceManager.GetString("_tsg_392", resourceCulture);
            }
        }
        
        public static string _tsg_3920 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3920", resourceCulture);
            }
        }
        
        public static string _tsg_3921 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3921", resourceCulture);
            }
        }
        
        public static string _tsg_3922 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3922", resourceCulture);
            }
        }
        
        public static string _tsg_3923 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3923", resourceCulture);
            }
        }
        
        public static string _tsg_3924 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3924", resourceCulture);
            }
        }
        
        public static string _tsg_3925 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3925", resourceCulture);
            }
        }
        
        public static string _tsg_3926 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3926", resourceCulture);
            }
        }
        
        public static string _tsg_3927 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3927", resourceCulture);
            }
        }
        
        public static string _tsg_3928 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3928", resourceCulture);
            }
        }
        
        public static string _tsg_3929 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3929", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_393 is ordered after _tsg_3929 because '2' sorts before '3' at the third digit, and
        /// before _tsg_3930, which it prefixes.
        /// </summary>
        public static string _tsg_393 {
            get {
                return Resources.ResourceManager.GetString("_tsg_393", resourceCulture);
            }
        }
        
        public static string _tsg_3930 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3930", resourceCulture);
            }
        }
        
        public static string _tsg_3931 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3931", resourceCulture);
            }
        }
        
        public static string _tsg_3932 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3932", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_394 directly follows _tsg_3932: the third digits are '3' and '4', so the shorter
        /// name still sorts after it. It also sorts before _tsg_395, where '4' precedes '5'.
        /// </summary>
        public static string _tsg_394 {
            get {
                return Resources.ResourceManager.GetString("_tsg_394", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_395 precedes _tsg_3951 because _tsg_395 is its prefix, which places this
        /// three-digit name ahead of the 395x block.
        /// </summary>
        public static string _tsg_395 {
            get {
                return Resources.ResourceManager.GetString("_tsg_395", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_3951 opens the 395x run right after its prefix _tsg_395.
        /// </summary>
        public static string _tsg_3951 {
            get {
                // The argument is the full literal _tsg_3951; the lookup never derives it from the
                // number, so the key holds even if neighbouring entries are added or removed.
                return Resources.ResourceManager.GetString("_tsg_3951", resourceCulture);
            }
        }
        
        public static string _tsg_3952 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3952", resourceCulture);
            }
        }
        
        public static string _tsg_3953 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3953", resourceCulture);
            }
        }
        
        public static string _tsg_3954 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3954", resourceCulture);
            }
        }
        
        public static string _tsg_3955 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3955", resourceCulture);
            }
        }
        
        public static string _tsg_3956 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3956", resourceCulture);
            }
        }
        
        public static string _tsg_3957 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3957", resourceCulture);
            }
        }
        
        public static string _tsg_3958 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3958", resourceCulture);
            }
        }
        
        public static string _tsg_3959 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3959", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_396 follows _tsg_3959 ('5' before '6' at the third digit) and precedes _tsg_3960.
        /// </summary>
        public static string _tsg_396 {
            get {
                return Resources.ResourceManager.GetString("_tsg_396", resourceCulture);
            }
        }
        
        public static string _tsg_3960 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3960", resourceCulture);
            }
        }
        
        public static string _tsg_3961 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3961", resourceCulture);
            }
        }
        
        public static string _tsg_3962 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3962", resourceCulture);
            }
        }
        
        public static string _tsg_3963 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3963", resourceCulture);
            }
        }
        
        public static string _tsg_3964 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3964", resourceCulture);
            }
        }
        
        public static string _tsg_3965 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3965", resourceCulture);
            }
        }
        
        public static string _tsg_3966 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3966", resourceCulture);
            }
        }
        
        public static string _tsg_3967 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3967", resourceCulture);
            }
        }
        
        public static string _tsg_3968 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3968", resourceCulture);
            }
        }
        
        public static string _tsg_3969 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3969", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_397 sits after _tsg_3969 and before _tsg_3970 by the same comparison.
        /// </summary>
        public static string _tsg_397 {
            get {
                return Resources.ResourceManager.GetString("_tsg_397", resourceCulture);
            }
        }
        
        public static string _tsg_3970 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3970", resourceCulture);
            }
        }
        
        public static string _tsg_3971 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3971", resourceCulture);
            }
        }
        
        public static string _tsg_3972 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3972", resourceCulture);
            }
        }
        
        public static string _tsg_3973 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3973", resourceCulture);
            }
        }
        
        public static string _tsg_3974 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3974", resourceCulture);
            }
        }
        
        public static string _tsg_3975 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3975", resourceCulture);
            }
        }
        
        public static string _tsg_3976 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3976", resourceCulture);
            }
        }
        
        public static string _tsg_3977 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3977", resourceCulture);
            }
        }
        
        public static string _tsg_3978 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3978", resourceCulture);
            }
        }
        
        public static string _tsg_3979 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3979", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_398 follows _tsg_3979 because '7' precedes '8' at the third digit, and it leads
        /// _tsg_3980, which it prefixes.
        /// </summary>
        public static string _tsg_398 {
            get {
                return Resources.ResourceManager.GetString("_tsg_398", resourceCulture);
            }
        }
        
        public static string _tsg_3980 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3980", resourceCulture);
            }
        }
        
        public static string _tsg_3981 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3981", resourceCulture);
            }
        }
        
        public static string _tsg_3982 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3982", resourceCulture);
            }
        }
        
        public static string _tsg_3983 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3983", resourceCulture);
            }
        }
        
        public static string _tsg_3984 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3984", resourceCulture);
            }
        }
        
        public static string _tsg_3985 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3985", resourceCulture);
            }
        }
        
        public static string _tsg_3986 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3986", resourceCulture);
            }
        }
        
        public static string _tsg_3987 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3987", resourceCulture);
            }
        }
        
        public static string _tsg_3988 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3988", resourceCulture);
            }
        }
        
        public static string _tsg_3989 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3989", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_399 comes after _tsg_3989 and before _tsg_3990. It is the last three-digit name
        /// here, since no shorter name sorts after it in this run.
        /// </summary>
        public static string _tsg_399 {
            get {
                // As everywhere in this class, the culture is not fixed in the getter, so the same
                // call can yield different text as resourceCulture changes.
                return Resources.ResourceManager.GetString("_tsg_399", resourceCulture);
            }
        }
        
        public static string _tsg_3990 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3990", resourceCulture);
            }
        }
        
        public static string _tsg_3991 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3991", resourceCulture);
            }
        }
        
        public static string _tsg_3992 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3992", resourceCulture);
            }
        }
        
        public static string _tsg_3993 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3993", resourceCulture);
            }
        }
        
        public static string _tsg_3994 {
            get {
                return Resources.ResourceManager.GetString("_tsg_3994", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_3995 is the greatest name in ordinal terms among these properties, so it closes the
        /// run.
        /// </summary>
        public static string _tsg_3995 {
            get {
                // Like every other getter here, it hands back the lookup result unchanged and
                // keeps nothing between calls.
                return Resources.ResourceManager.GetString("_tsg_3995", resourceCulture);
            }
        }
    }
}
