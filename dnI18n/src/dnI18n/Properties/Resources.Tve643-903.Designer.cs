namespace dnI18n.Properties {
    public partial class Resources {
        
        /// <summary>
        /// Every property in this class follows one pattern: the getter hands its own name, as a
        /// literal, to ResourceManager.GetString together with resourceCulture. The literal is the
        /// only link to the stored entry. Renaming the property leaves the key unchanged. Changing
        /// the literal still compiles and only shows up at run time.
        /// </summary>
        public static string _tve_643 {
            get {
                // Nothing is cached here. resourceCulture is read on every call, so a culture
                // change takes effect on the next read. Text a caller already holds keeps the old
                // language. When resourceCulture is null, the lookup uses the calling thread's
                // CurrentUICulture. Two threads with different UI cultures can then get different
                // text from this same property.
                return ResourceManager.GetString("_tve_643", resourceCulture);
            }
        }
        
        public static string _tve_644 {
            get {
                // The lookup walks from the specific culture to its parent and then to the neutral
                // resources, for example fr-CA, then fr, then neutral. A key found only in the
                // neutral set therefore still returns text for every culture. A key found nowhere
                // returns null, not an exception, so callers that format or measure the result
                // need a null check.
                return ResourceManager.GetString("_tve_644", resourceCulture);
            }
        }
        
        public static string _tve_645 {
            get {
                // Keys are compared as exact strings, and ResourceManager ignores case only when
                // its IgnoreCase flag is set. With it unset, "_TVE_645" would not find this entry.
                return ResourceManager.GetString("_tve_645", resourceCulture);
            }
        }
        
        public static string _tve_646 {
            get {
                // If the entry stored under this key is not a string, for example an image or a
                // byte array, GetString throws InvalidOperationException instead of converting the
                // value.
                return ResourceManager.GetString("_tve_646", resourceCulture);
            }
        }
        
        public static string _tve_65 {
            get {
                // The declarations follow the ordinal text order of the keys, not their numeric
                // order. "_tve_65" sorts after "_tve_646" because '5' compares greater than '4' at
                // the fifth character. The order has no effect at run time.
                return ResourceManager.GetString("_tve_65", resourceCulture);
            }
        }
        
        public static string _tve_650 {
            get {
                // An entry stored with an empty value comes back as an empty string. An absent key
                // comes back as null, so callers can tell the two cases apart only by checking for
                // null first.
                return ResourceManager.GetString("_tve_650", resourceCulture);
            }
        }
        
        public static string _tve_651 {
            get {
                return ResourceManager.GetString("_tve_651", resourceCulture);
            }
        }
        
        public static string _tve_652 {
            get {
                return ResourceManager.GetString("_tve_652", resourceCulture);
            }
        }
        
        public static string _tve_653 {
            get {
                return ResourceManager.GetString("_tve_653", resourceCulture);
            }
        }
        
        public static string _tve_654 {
            get {
                return ResourceManager.GetString("_tve_654", resourceCulture);
            }
        }
        
        public static string _tve_655 {
            get {
                return ResourceManager.GetString("_tve_655", resourceCulture);
            }
        }
        
        public static string _tve_656 {
            get {
                return ResourceManager.GetString("_tve_656", resourceCulture);
            }
        }
        
        public static string _tve_660 {
            get {
                // If no resource set at all can be found for the neutral culture, every getter
                // here throws MissingManifestResourceException. A single wrong key only yields
                // null.
                return ResourceManager.GetString("_tve_660", resourceCulture);
            }
        }
        
        public static string _tve_667 {
            get {
                return ResourceManager.GetString("_tve_667", resourceCulture);
            }
        }
        
        public static string _tve_668 {
            get {
                return ResourceManager.GetString("_tve_668", resourceCulture);
            }
        }
        
        public static string _tve_669 {
            get {
                return ResourceManager.GetString("_tve_669", resourceCulture);
            }
        }
        
        public static string _tve_670 {
            get {
                return ResourceManager.GetString("_tve_670", resourceCulture);
            }
        }
        
        public static string _tve_671 {
            get {
                return ResourceManager.GetString("_tve_671", resourceCulture);
            }
        }
        
        public static string _tve_672 {
            get {
                return ResourceManager.GetString("_tve_672", resourceCulture);
            }
        }
        
        public static string _tve_673 {
            get {
                return ResourceManager.GetString("_tve_673", resourceCulture);
            }
        }
        
        public static string _tve_674 {
            get {
                return ResourceManager.GetString("_tve_674", resourceCulture);
            }
        }
        
        public static string _tve_675 {
            get {
                return ResourceManager.GetString("_tve_675", resourceCulture);
            }
        }
        
        public static string _tve_676 {
            get {
                return ResourceManager.GetString("_tve_676", resourceCulture);
            }
        }
        
        public static string _tve_677 {
            get {
                return ResourceManager.GetString("_tve_677", resourceCulture);
            }
        }
        
        public static string _tve_678 {
            get {
                return ResourceManager.GetString("_tve_678", resourceCulture);
            }
        }
        
        public static string _tve_679 {
            get {
                return ResourceManager.GetString("_tve_679", resourceCulture);
            }
        }
        
        public static string _tve_68 {
            get {
                // "_tve_68" sits after "_tve_679" for the same reason as "_tve_65": a shorter key
                // that matches a longer one's prefix sorts at the point where the next character
                // differs.
                return ResourceManager.GetString("_tve_68", resourceCulture);
            }
        }
        
        public static string _tve_680 {
            get {
                return ResourceManager.GetString("_tve_680", resourceCulture);
            }
        }
        
        public static string _tve_681 {
            get {
                return ResourceManager.GetString("_tve_681", resourceCulture);
            }
        }
        
        public static string _tve_682 {
            get {
                return ResourceManager.GetString("_tve_682", resourceCulture);
            }
        }
        
        public static string _tve_683 {
            get {
                return ResourceManager.GetString("_tve_683", resourceCulture);
            }
        }
        
        public static string _tve_684 {
            get {
                return ResourceManager.GetString("_tve_684", resourceCulture);
            }
        }
        
        public static string _tve_685 {
            get {
                return ResourceManager.GetString("_tve_685", resourceCulture);
            }
        }
        
        public static string _tve_686 {
            get {
                return ResourceManager.GetString("_tve_686", resourceCulture);
            }
        }
        
        public static string _tve_687 {
            get {
                return ResourceManager.GetString("_tve_687", resourceCulture);
            }
        }
        
        public static string _tve_688 {
            get {
                return ResourceManager.GetString("_tve_688", resourceCulture);
            }
        }
        
        public static string _tve_689 {
            get {
                return ResourceManager.GetString("_tve_689", resourceCulture);
            }
        }
        
        public static string _tve_690 {
            get {
                return ResourceManager.GetString("_tve_690", resourceCulture);
            }
        }
        
        public static string _tve_691 {
            get {
                return ResourceManager.GetString("_tve_691", resourceCulture);
            }
        }
        
        public static string _tve_692 {
            get {
                return ResourceManager.GetString("_tve_692", resourceCulture);
            }
        }
        
        public static string _tve_693 {
            get {
                return ResourceManager.GetString("_tve_693", resourceCulture);
            }
        }
        
        public static string _tve_694 {
            get {
                return ResourceManager.GetString("_tve_694", resourceCulture);
            }
        }
        
        public static string _tve_695 {
            get {
                return ResourceManager.GetString("_tve_695", resourceCulture);
            }
        }
        
        public static string _tve_696 {
            get {
                return ResourceManager.GetString("_tve_696", resourceCulture);
            }
        }
        
        public static string _tve_697 {
            get {
                return ResourceManager.GetString("_tve_697", resourceCulture);
            }
        }
        
        public static string _tve_698 {
            get {
                return ResourceManager.GetString("_tve_698", resourceCulture);
            }
        }
        
        public static string _tve_699 {
            get {
                return ResourceManager.GetString("_tve_699", resourceCulture);
            }
        }
        
        public static string _tve_7 {
            get {
                // "_tve_7" falls between "_tve_699" and "_tve_700", since "_tve_7" is a prefix of
                // "_tve_700" and a prefix sorts before the longer string.
                return ResourceManager.GetString("_tve_7", resourceCulture);
            }
        }
        
        public static string _tve_700 {
            get {
                // Like every getter here, this one has no setter. Entries can be changed only in
                // the resource data, and the new text is seen on the next read without touching
                // this code.
                return ResourceManager.GetString("_tve_700", resourceCulture);
            }
        }
        
        public static string _tve_701 {
            get {
                return ResourceManager.GetString("_tve_701", resourceCulture);
            }
        }
        
        public static string _tve_702 {
            get {
                return ResourceManager.GetString("_tve_702", resourceCulture);
            }
        }
        
        public static string _tve_703 {
            get {
                return ResourceManager.GetString("_tve_703", resourceCulture);
            }
        }
        
        public static string _tve_704 {
            get {
                return ResourceManager.GetString("_tve_704", resourceCulture);
            }
        }
        
        public static string _tve_705 {
            get {
                return ResourceManager.GetString("_tve_705", resourceCulture);
            }
        }
        
        public static string _tve_706 {
            get {
                return ResourceManager.GetString("_tve_706", resourceCulture);
            }
        }
        
        public static string _tve_707 {
            get {
                return ResourceManager.GetString("_tve_707", resourceCulture);
            }
        }
        
        public static string _tve_708 {
            get {
                return ResourceManager.GetString("_tve_708", resourceCulture);
            }
        }
        
        public static string _tve_709 {
            get {
                return ResourceManager.GetString("_tve_709", resourceCulture);
            }
        }
        
        public static string _tve_711 {
            get {
                return ResourceManager.GetString("_tve_711", resourceCulture);
            }
        }
        
        public static string _tve_712 {
            get {
                return ResourceManager.GetString("_tve_712", resourceCulture);
            }
        }
        
        public static string _tve_713 {
            get {
                return ResourceManager.GetString("_tve_713", resourceCulture);
            }
        }
        
        public static string _tve_714 {
            get {
                return ResourceManager.GetString("_tve_714", resourceCulture);
            }
        }
        
        public static string _tve_715 {
            get {
                return ResourceManager.GetString("_tve_715", resourceCulture);
            }
        }
        
        public static string _tve_716 {
            get {
                return ResourceManager.GetString("_tve_716", resourceCulture);
            }
        }
        
        public static string _tve_717 {
            get {
                return ResourceManager.GetString("_tve_717", resourceCulture);
            }
        }
        
        public static string _tve_718 {
            get {
                return ResourceManager.GetString("_tve_718", resourceCulture);
            }
        }
        
        public static string _tve_719 {
            get {
                return ResourceManager.GetString("_tve_719", resourceCulture);
            }
        }
        
        public static string _tve_720 {
            get {
                return ResourceManager.GetString("_tve_720", resourceCulture);
            }
        }
        
        public static string _tve_721 {
            get {
                return ResourceManager.GetString("_tve_721", resourceCulture);
            }
        }
        
        public static string _tve_722 {
            get {
                return ResourceManager.GetString("_tve_722", resourceCulture);
            }
        }
        
        public static string _tve_723 {
            get {
                return ResourceManager.GetString("_tve_723", resourceCulture);
            }
        }
        
        public static string _tve_724 {
            get {
                return ResourceManager.GetString("_tve_724", resourceCulture);
            }
        }
        
        public static string _tve_725 {
            get {
                return ResourceManager.GetString("_tve_725", resourceCulture);
            }
        }
        
        public static string _tve_726 {
            get {
                return ResourceManager.GetString("_tve_726", resourceCulture);
            }
        }
        
        public static string _tve_727 {
            get {
                return ResourceManager.GetString("_tve_727", resourceCulture);
            }
        }
        
        public static string _tve_728 {
            get {
                return ResourceManager.GetString("_tve_728", resourceCulture);
            }
        }
        
        public static string _tve_729 {
            get {
                return ResourceManager.GetString("_tve_729", resourceCulture);
            }
        }
        
        public static string _tve_73 {
            get {
                // "_tve_73" follows "_tve_729" and precedes "_tve_730", keeping the ordinal text
                // order used throughout the class.
                return ResourceManager.GetString("_tve_73", resourceCulture);
            }
        }
        
        public static string _tve_730 {
            get {
                return ResourceManager.GetString("_tve_730", resourceCulture);
            }
        }
        
        public static string _tve_731 {
            get {
                return ResourceManager.GetString("_tve_731", resourceCulture);
            }
        }
        
        public static string _tve_732 {
            get {
                return ResourceManager.GetString("_tve_732", resourceCulture);
            }
        }
        
        public static string _tve_733 {
            get {
                return ResourceManager.GetString("_tve_733", resourceCulture);
            }
        }
        
        public static string _tve_734 {
            get {
                return ResourceManager.GetString("_tve_734", resourceCulture);
            }
        }
        
        public static string _tve_735 {
            get {
                return ResourceManager.GetString("_tve_735", resourceCulture);
            }
        }
        
        public static string _tve_736 {
            get {
                return ResourceManager.GetString("_tve_736", resourceCulture);
            }
        }
        
        public static string _tve_737 {
            get {
                return ResourceManager.GetString("_tve_737", resourceCulture);
            }
        }
        
        public static string _tve_738 {
            get {
                return ResourceManager.GetString("_tve_738", resourceCulture);
            }
        }
        
        public static string _tve_739 {
            get {
                return ResourceManager.GetString("_tve_739", resourceCulture);
            }
        }
        
        public static string _tve_74 {
            get {
                // Each read repeats the full lookup. A caller reading the same entry many times in
                // a loop can keep it in a local. The local then no longer follows a culture change
                // made during the loop.
                return ResourceManager.GetString("_tve_74", resourceCulture);
            }
        }
        
        public static string _tve_740 {
            get {
                return ResourceManager.GetString("_tve_740", resourceCulture);
            }
        }
        
        public static string _tve_741 {
            get {
                return ResourceManager.GetString("_tve_741", resourceCulture);
            }
        }
        
        public static string _tve_742 {
            get {
                return ResourceManager.GetString("_tve_742", resourceCulture);
            }
        }
        
        public static string _tve_743 {
            get {
                return ResourceManager.GetString("_tve_743", resourceCulture);
            }
        }
        
        public static string _tve_744 {
            get {
                return ResourceManager.GetString("_tve_744", resourceCulture);
            }
        }
        
        public static string _tve_745 {
            get {
                return ResourceManager.GetString("_tve_745", resourceCulture);
            }
        }
        
        public static string _tve_746 {
            get {
                return ResourceManager.GetString("_tve_746", resourceCulture);
            }
        }
        
        public static string _tve_747 {
            get {
                return ResourceManager.GetString("_tve_747", resourceCulture);
            }
        }
        
        public static string _tve_748 {
            get {
                return ResourceManager.GetString("_tve_748", resourceCulture);
            }
        }
        
        public static string _tve_749 {
            get {
                return ResourceManager.GetString("_tve_749", resourceCulture);
            }
        }
        
        public static string _tve_75 {
            get {
                // Two-digit keys such as "_tve_75" interleave with three-digit ones. Searching for
                // a key by number alone will skip over them, so search by the full key text.
                return ResourceManager.GetString("_tve_75", resourceCulture);
            }
        }
        
        public static string _tve_750 {
            get {
                return ResourceManager.GetString("_tve_750", resourceCulture);
            }
        }
        
        public static string _tve_751 {
            get {
                return ResourceManager.GetString("_tve_751", resourceCulture);
            }
        }
        
        public static string _tve_752 {
            get {
                return ResourceManager.GetString("_tve_752", resourceCulture);
            }
        }
        
        public static string _tve_753 {
            get {
                return ResourceManager.GetString("_tve_753", resourceCulture);
            }
        }
        
        public static string _tve_754 {
            get {
                return ResourceManager.GetString("_tve_754", resourceCulture);
            }
        }
        
        public static string _tve_755 {
            get {
                return ResourceManager.GetString("_tve_755", resourceCulture);
            }
        }
        
        public static string _tve_756 {
            get {
                return ResourceManager.GetString("_tve_756", resourceCulture);
            }
        }
        
        public static string _tve_757 {
            get {
                return ResourceManager.GetString("_tve_757", resourceCulture);
            }
        }
        
        public static string _tve_758 {
            get {
                return ResourceManager.GetString("_tve_758", resourceCulture);
            }
        }
        
        public static string _tve_759 {
            get {
                return ResourceManager.GetString("_tve_759", resourceCulture);
            }
        }
        
        public static string _tve_76 {
            get {
                // The returned reference may be shared with other callers. Strings are immutable,
                // so no caller can alter the text another one sees.
                return ResourceManager.GetString("_tve_76", resourceCulture);
            }
        }
        
        public static string _tve_760 {
            get {
                return ResourceManager.GetString("_tve_760", resourceCulture);
            }
        }
        
        public static string _tve_761 {
            get {
                return ResourceManager.GetString("_tve_761", resourceCulture);
            }
        }
        
        public static string _tve_762 {
            get {
                return ResourceManager.GetString("_tve_762", resourceCulture);
            }
        }
        
        public static string _tve_763 {
            get {
                return ResourceManager.GetString("_tve_763", resourceCulture);
            }
        }
        
        public static string _tve_764 {
            get {
                return ResourceManager.GetString("_tve_764", resourceCulture);
            }
        }
        
        public static string _tve_765 {
            get {
                return ResourceManager.GetString("_tve_765", resourceCulture);
            }
        }
        
        public static string _tve_766 {
            get {
                return ResourceManager.GetString("_tve_766", resourceCulture);
            }
        }
        
        public static string _tve_767 {
            get {
                return ResourceManager.GetString("_tve_767", resourceCulture);
            }
        }
        
        public static string _tve_768 {
            get {
                return ResourceManager.GetString("_tve_768", resourceCulture);
            }
        }
        
        public static string _tve_769 {
            get {
                return ResourceManager.GetString("_tve_769", resourceCulture);
            }
        }
        
        public static string _tve_77 {
            get {
                // The culture passed in is the one in resourceCulture at the moment of the call. A
                // value set after a form or control has read its text does not redraw that text.
                return ResourceManager.GetString("_tve_77", resourceCulture);
            }
        }
        
        public static string _tve_770 {
            get {
                return ResourceManager.GetString("_tve_770", resourceCulture);
            }
        }
        
        public static string _tve_771 {
            get {
                return ResourceManager.GetString("_tve_771", resourceCulture);
            }
        }
        
        public static string _tve_772 {
            get {
                return ResourceManager.GetString("_tve_772", resourceCulture);
            }
        }
        
        public static string _tve_773 {
            get {
                return ResourceManager.GetString("_tve_773", resourceCulture);
            }
        }
        
        public static string _tve_774 {
            get {
                return ResourceManager.GetString("_tve_774", resourceCulture);
            }
        }
        
        public static string _tve_775 {
            get {
                return ResourceManager.GetString("_tve_775", resourceCulture);
            }
        }
        
        public static string _tve_776 {
            get {
                return ResourceManager.GetString("_tve_776", resourceCulture);
            }
        }
        
        public static string _tve_777 {
            get {
                return ResourceManager.GetString("_tve_777", resourceCulture);
            }
        }
        
        public static string _tve_778 {
            get {
                return ResourceManager.GetString("_tve_778", resourceCulture);
            }
        }
        
        public static string _tve_779 {
            get {
                return ResourceManager.GetString("_tve_779", resourceCulture);
            }
        }
        
        public static string _tve_78 {
            get {
                // "_tve_78" precedes "_tve_780": the shorter key is a prefix of the longer one, so
                // it sorts first.
                return ResourceManager.GetString("_tve_78", resourceCulture);
            }
        }
        
        public static string _tve_780 {
            get {
                return ResourceManager.GetString("_tve_780", resourceCulture);
            }
        }
        
        public static string _tve_781 {
            get {
                return ResourceManager.GetString("_tve_781", resourceCulture);
            }
        }
        
        public static string _tve_782 {
            get {
                return ResourceManager.GetString("_tve_782", resourceCulture);
            }
        }
        
        public static string _tve_784 {
            get {
                return ResourceManager.GetString("_tve_784", resourceCulture);
            }
        }
        
        public static string _tve_785 {
            get {
                return ResourceManager.GetString("_tve_785", resourceCulture);
            }
        }
        
        public static string _tve_786 {
            get {
                return ResourceManager.GetString("_tve_786", resourceCulture);
            }
        }
        
        public static string _tve_787 {
            get {
                return ResourceManager.GetString("_tve_787", resourceCulture);
            }
        }
        
        public static string _tve_788 {
            get {
                return ResourceManager.GetString("_tve_788", resourceCulture);
            }
        }
        
        public static string _tve_789 {
            get {
                return ResourceManager.GetString("_tve_789", resourceCulture);
            }
        }
        
        public static string _tve_79 {
            get {
                // Satellite data for a culture is loaded the first time that culture is asked for.
                // The first read of any property in a new culture can therefore take longer than
                // later reads.
                return ResourceManager.GetString("_tve_79", resourceCulture);
            }
        }
        
        public static string _tve_790 {
            get {
                return ResourceManager.GetString("_tve_790", resourceCulture);
            }
        }
        
        public static string _tve_791 {
            get {
                return ResourceManager.GetString("_tve_791", resourceCulture);
            }
        }
        
        public static string _tve_792 {
            get {
                return ResourceManager.GetString("_tve_792", resourceCulture);
            }
        }
        
        public static string _tve_793 {
            get {
                return ResourceManager.GetString("_tve_793", resourceCulture);
            }
        }
        
        public static string _tve_794 {
            get {
                return ResourceManager.GetString("_tve_794", resourceCulture);
            }
        }
        
        public static string _tve_795 {
            get {
                return ResourceManager.GetString("_tve_795", resourceCulture);
            }
        }
        
        public static string _tve_796 {
            get {
                return ResourceManager.GetString("_tve_796", resourceCulture);
            }
        }
        
        public static string _tve_797 {
            get {
                return ResourceManager.GetString("_tve_797", resourceCulture);
            }
        }
        
        public static string _tve_798 {
            get {
                return ResourceManager.GetString("_tve_798", resourceCulture);
            }
        }
        
        public static string _tve_799 {
            get {
                return ResourceManager.GetString("_tve_799", resourceCulture);
            }
        }
        
        public static string _tve_8 {
            get {
                // "_tve_8" sits between "_tve_799" and "_tve_80", the same prefix rule that places
                // "_tve_7" before "_tve_700".
                return ResourceManager.GetString("_tve_8", resourceCulture);
            }
        }
        
        public static string _tve_80 {
            get {
                // A translated resource set only needs to hold the entries it translates. Any key
                // it lacks is filled from its parent culture, so a partly translated culture still
                // yields text for this entry.
                return ResourceManager.GetString("_tve_80", resourceCulture);
            }
        }
        
        public static string _tve_801 {
            get {
                return ResourceManager.GetString("_tve_801", resourceCulture);
            }
        }
        
        public static string _tve_802 {
            get {
                return ResourceManager.GetString("_tve_802", resourceCulture);
            }
        }
        
        public static string _tve_803 {
            get {
                return ResourceManager.GetString("_tve_803", resourceCulture);
            }
        }
        
        public static string _tve_804 {
            get {
                return ResourceManager.GetString("_tve_804", resourceCulture);
            }
        }
        
        public static string _tve_805 {
            get {
                return ResourceManager.GetString("_tve_805", resourceCulture);
            }
        }
        
        public static string _tve_806 {
            get {
                return ResourceManager.GetString("_tve_806", resourceCulture);
            }
        }
        
        public static string _tve_807 {
            get {
                return ResourceManager.GetString("_tve_807", resourceCulture);
            }
        }
        
        public static string _tve_808 {
            get {
                return ResourceManager.GetString("_tve_808", resourceCulture);
            }
        }
        
        public static string _tve_809 {
            get {
                return ResourceManager.GetString("_tve_809", resourceCulture);
            }
        }
        
        public static string _tve_81 {
            get {
                // The getter adds no fallback text of its own. Whatever the resource chain
                // returns, including null, reaches the caller unchanged.
                return ResourceManager.GetString("_tve_81", resourceCulture);
            }
        }
        
        public static string _tve_810 {
            get {
                return ResourceManager.GetString("_tve_810", resourceCulture);
            }
        }
        
        public static string _tve_811 {
            get {
                return ResourceManager.GetString("_tve_811", resourceCulture);
            }
        }
        
        public static string _tve_812 {
            get {
                return ResourceManager.GetString("_tve_812", resourceCulture);
            }
        }
        
        public static string _tve_814 {
            get {
                return ResourceManager.GetString("_tve_814", resourceCulture);
            }
        }
        
        public static string _tve_815 {
            get {
                return ResourceManager.GetString("_tve_815", resourceCulture);
            }
        }
        
        public static string _tve_816 {
            get {
                return ResourceManager.GetString("_tve_816", resourceCulture);
            }
        }
        
        public static string _tve_817 {
            get {
                return ResourceManager.GetString("_tve_817", resourceCulture);
            }
        }
        
        public static string _tve_818 {
            get {
                return ResourceManager.GetString("_tve_818", resourceCulture);
            }
        }
        
        public static string _tve_819 {
            get {
                return ResourceManager.GetString("_tve_819", resourceCulture);
            }
        }
        
        public static string _tve_82 {
            get {
                // Duplicate keys cannot coexist in one resource set. Two properties passing the
                // same literal would return the same text, so each literal here is distinct from
                // every other.
                return ResourceManager.GetString("_tve_82", resourceCulture);
            }
        }
        
        public static string _tve_820 {
            get {
                return ResourceManager.GetString("_tve_820", resourceCulture);
            }
        }
        
        public static string _tve_821 {
            get {
                return ResourceManager.GetString("_tve_821", resourceCulture);
            }
        }
        
        public static string _tve_822 {
            get {
                return ResourceManager.GetString("_tve_822", resourceCulture);
            }
        }
        
        public static string _tve_823 {
            get {
                return ResourceManager.GetString("_tve_823", resourceCulture);
            }
        }
        
        public static string _tve_824 {
            get {
                return ResourceManager.GetString("_tve_824", resourceCulture);
            }
        }
        
        public static string _tve_825 {
            get {
                return ResourceManager.GetString("_tve_825", resourceCulture);
            }
        }
        
        public static string _tve_826 {
            get {
                return ResourceManager.GetString("_tve_826", resourceCulture);
            }
        }
        
        public static string _tve_827 {
            get {
                return ResourceManager.GetString("_tve_827", resourceCulture);
            }
        }
        
        public static string _tve_828 {
            get {
                return ResourceManager.GetString("_tve_828", resourceCulture);
            }
        }
        
        public static string _tve_829 {
            get {
                return ResourceManager.GetString("_tve_829", resourceCulture);
            }
        }
        
        public static string _tve_83 {
            get {
                // "_tve_83" follows "_tve_829" and precedes "_tve_830", in line with the ordinal
                // order of the keys.
                return ResourceManager.GetString("_tve_83", resourceCulture);
            }
        }
        
        public static string _tve_830 {
            get {
                return ResourceManager.GetString("_tve_830", resourceCulture);
            }
        }
        
        public static string _tve_831 {
            get {
                return ResourceManager.GetString("_tve_831", resourceCulture);
            }
        }
        
        public static string _tve_832 {
            get {
                return ResourceManager.GetString("_tve_832", resourceCulture);
            }
        }
        
        public static string _tve_833 {
            get {
                return ResourceManager.GetString("_tve_833", resourceCulture);
            }
        }
        
        public static string _tve_834 {
            get {
                return ResourceManager.GetString("_tve_834", resourceCulture);
            }
        }
        
        public static string _tve_835 {
            get {
                return ResourceManager.GetString("_tve_835", resourceCulture);
            }
        }
        
        public static string _tve_836 {
            get {
                return ResourceManager.GetString("_tve_836", resourceCulture);
            }
        }
        
        public static string _tve_837 {
            get {
                return ResourceManager.GetString("_tve_837", resourceCulture);
            }
        }
        
        public static string _tve_838 {
            get {
                return ResourceManager.GetString("_tve_838", resourceCulture);
            }
        }
        
        public static string _tve_839 {
            get {
                return ResourceManager.GetString("_tve_839", resourceCulture);
            }
        }
        
        public static string _tve_84 {
            get {
                // Adding an entry to the resource data does not add a property here. Until a
                // matching property is declared, that entry can only be read by calling GetString
                // with its key directly.
                return ResourceManager.GetString("_tve_84", resourceCulture);
            }
        }
        
        public static string _tve_840 {
            get {
                return ResourceManager.GetString("_tve_840", resourceCulture);
            }
        }
        
        public static string _tve_841 {
            get {
                return ResourceManager.GetString("_tve_841", resourceCulture);
            }
        }
        
        public static string _tve_842 {
            get {
                return ResourceManager.GetString("_tve_842", resourceCulture);
            }
        }
        
        public static string _tve_843 {
            get {
                return ResourceManager.GetString("_tve_843", resourceCulture);
            }
        }
        
        public static string _tve_844 {
            get {
                return ResourceManager.GetString("_tve_844", resourceCulture);
            }
        }
        
        public static string _tve_845 {
            get {
                return ResourceManager.GetString("_tve_845", resourceCulture);
            }
        }
        
        public static string _tve_846 {
            get {
                return ResourceManager.GetString("_tve_846", resourceCulture);
            }
        }
        
        public static string _tve_847 {
            get {
                return ResourceManager.GetString("_tve_847", resourceCulture);
            }
        }
        
        public static string _tve_848 {
            get {
                return ResourceManager.GetString("_tve_848", resourceCulture);
            }
        }
        
        public static string _tve_849 {
            get {
                return ResourceManager.GetString("_tve_849", resourceCulture);
            }
        }
        
        public static string _tve_85 {
            get {
                // The returned text is not formatted. If it holds placeholders, the caller has to
                // pass it to string.Format with arguments in the order the text expects.
                return ResourceManager.GetString("_tve_85", resourceCulture);
            }
        }
        
        public static string _tve_850 {
            get {
                return ResourceManager.GetString("_tve_850", resourceCulture);
            }
        }
        
        public static string _tve_851 {
            get {
                return ResourceManager.GetString("_tve_851", resourceCulture);
            }
        }
        
        public static string _tve_852 {
            get {
                return ResourceManager.GetString("_tve_852", resourceCulture);
            }
        }
        
        public static string _tve_853 {
            get {
                return ResourceManager.GetString("_tve_853", resourceCulture);
            }
        }
        
        public static string _tve_854 {
            get {
                return ResourceManager.GetString("_tve_854", resourceCulture);
            }
        }
        
        public static string _tve_855 {
            get {
                return ResourceManager.GetString("_tve_855", resourceCulture);
            }
        }
        
        public static string _tve_856 {
            get {
                return ResourceManager.GetString("_tve_856", resourceCulture);
            }
        }
        
        public static string _tve_857 {
            get {
                return ResourceManager.GetString("_tve_857", resourceCulture);
            }
        }
        
        public static string _tve_858 {
            get {
                return ResourceManager.GetString("_tve_858", resourceCulture);
            }
        }
        
        public static string _tve_859 {
            get {
                return ResourceManager.GetString("_tve_859", resourceCulture);
            }
        }
        
        public static string _tve_86 {
            get {
                // Reads from several threads at once go through the same ResourceManager call,
                // which ResourceManager supports without outside locking.
                return ResourceManager.GetString("_tve_86", resourceCulture);
            }
        }
        
        public static string _tve_860 {
            get {
                return ResourceManager.GetString("_tve_860", resourceCulture);
            }
        }
        
        public static string _tve_861 {
            get {
                return ResourceManager.GetString("_tve_861", resourceCulture);
            }
        }
        
        public static string _tve_862 {
            get {
                return ResourceManager.GetString("_tve_862", resourceCulture);
            }
        }
        
        public static string _tve_863 {
            get {
                return ResourceManager.GetString("_tve_863", resourceCulture);
            }
        }
        
        public static string _tve_864 {
            get {
                return ResourceManager.GetString("_tve_864", resourceCulture);
            }
        }
        
        public static string _tve_865 {
            get {
                return ResourceManager.GetString("_tve_865", resourceCulture);
            }
        }
        
        public static string _tve_866 {
            get {
                return ResourceManager.GetString("_tve_866", resourceCulture);
            }
        }
        
        public static string _tve_867 {
            get {
                return ResourceManager.GetString("_tve_867", resourceCulture);
            }
        }
        
        public static string _tve_868 {
            get {
                return ResourceManager.GetString("_tve_868", resourceCulture);
            }
        }
        
        public static string _tve_869 {
            get {
                return ResourceManager.GetString("_tve_869", resourceCulture);
            }
        }
        
        public static string _tve_87 {
            get {
                // "_tve_87" follows "_tve_869" and precedes "_tve_870", the same ordinal placement
                // as the other two-digit keys.
                return ResourceManager.GetString("_tve_87", resourceCulture);
            }
        }
        
        public static string _tve_870 {
            get {
                return ResourceManager.GetString("_tve_870", resourceCulture);
            }
        }
        
        public static string _tve_871 {
            get {
                return ResourceManager.GetString("_tve_871", resourceCulture);
            }
        }
        
        public static string _tve_872 {
            get {
                return ResourceManager.GetString("_tve_872", resourceCulture);
            }
        }
        
        public static string _tve_873 {
            get {
                return ResourceManager.GetString("_tve_873", resourceCulture);
            }
        }
        
        public static string _tve_874 {
            get {
                return ResourceManager.GetString("_tve_874", resourceCulture);
            }
        }
        
        public static string _tve_875 {
            get {
                return ResourceManager.GetString("_tve_875", resourceCulture);
            }
        }
        
        public static string _tve_876 {
            get {
                return ResourceManager.GetString("_tve_876", resourceCulture);
            }
        }
        
        public static string _tve_877 {
            get {
                return ResourceManager.GetString("_tve_877", resourceCulture);
            }
        }
        
        public static string _tve_878 {
            get {
                return ResourceManager.GetString("_tve_878", resourceCulture);
            }
        }
        
        public static string _tve_879 {
            get {
                return ResourceManager.GetString("_tve_879", resourceCulture);
            }
        }
        
        public static string _tve_88 {
            get {
                // The culture given to GetString only picks which set is searched. It does not
                // change how the text is compared or formatted afterwards.
                return ResourceManager.GetString("_tve_88", resourceCulture);
            }
        }
        
        public static string _tve_880 {
            get {
                return ResourceManager.GetString("_tve_880", resourceCulture);
            }
        }
        
        public static string _tve_881 {
            get {
                return ResourceManager.GetString("_tve_881", resourceCulture);
            }
        }
        
        public static string _tve_882 {
            get {
                return ResourceManager.GetString("_tve_882", resourceCulture);
            }
        }
        
        public static string _tve_883 {
            get {
                return ResourceManager.GetString("_tve_883", resourceCulture);
            }
        }
        
        public static string _tve_884 {
            get {
                return ResourceManager.GetString("_tve_884", resourceCulture);
            }
        }
        
        public static string _tve_885 {
            get {
                return ResourceManager.GetString("_tve_885", resourceCulture);
            }
        }
        
        public static string _tve_886 {
            get {
                return ResourceManager.GetString("_tve_886", resourceCulture);
            }
        }
        
        public static string _tve_887 {
            get {
                return ResourceManager.GetString("_tve_887", resourceCulture);
            }
        }
        
        public static string _tve_888 {
            get {
                return ResourceManager.GetString("_tve_888", resourceCulture);
            }
        }
        
        public static string _tve_889 {
            get {
                return ResourceManager.GetString("_tve_889", resourceCulture);
            }
        }
        
        public static string _tve_89 {
            get {
                // "_tve_89" lies between "_tve_889" and "_tve_890", again by ordinal text order.
                return ResourceManager.GetString("_tve_89", resourceCulture);
            }
        }
        
        public static string _tve_890 {
            get {
                return ResourceManager.GetString("_tve_890", resourceCulture);
            }
        }
        
        public static string _tve_891 {
            get {
                return ResourceManager.GetString("_tve_891", resourceCulture);
            }
        }
        
        public static string _tve_892 {
            get {
                return ResourceManager.GetString("_tve_892", resourceCulture);
            }
        }
        
        public static string _tve_893 {
            get {
                return ResourceManager.GetString("_tve_893", resourceCulture);
            }
        }
        
        public static string _tve_894 {
            get {
                return ResourceManager.GetString("_tve_894", resourceCulture);
            }
        }
        
        public static string _tve_895 {
            get {
                return ResourceManager.GetString("_tve_895", resourceCulture);
            }
        }
        
        public static string _tve_896 {
            get {
                return ResourceManager.GetString("_tve_896", resourceCulture);
            }
        }
        
        public static string _tve_897 {
            get {
                return ResourceManager.GetString("_tve_897", resourceCulture);
            }
        }
        
        public static string _tve_898 {
            get {
                return ResourceManager.GetString("_tve_898", resourceCulture);
            }
        }
        
        public static string _tve_899 {
            get {
                return ResourceManager.GetString("_tve_899", resourceCulture);
            }
        }
        
        public static string _tve_9 {
            get {
                // "_tve_9" sorts after "_tve_899" and before "_tve_90", the last single-digit key
                // in the class, placed by the prefix rule.
                return ResourceManager.GetString("_tve_9", resourceCulture);
            }
        }
        
        public static string _tve_90 {
            get {
                // "_tve_90" is a prefix of "_tve_900" and so sorts just before it.
                return ResourceManager.GetString("_tve_90", resourceCulture);
            }
        }
        
        public static string _tve_900 {
            get {
                return ResourceManager.GetString("_tve_900", resourceCulture);
            }
        }
        
        public static string _tve_901 {
            get {
                return ResourceManager.GetString("_tve_901", resourceCulture);
            }
        }
        
        public static string _tve_902 {
            get {
                return ResourceManager.GetString("_tve_902", resourceCulture);
            }
        }
        
        public static string _tve_903 {
            get {
                // This is the last getter in the class. A key added after it still needs a
                // property of its own, and its literal must match the stored entry exactly.
                return ResourceManager.GetString("_tve_903", resourceCulture);
            }
        }
    }
}
