namespace dnI18n.Properties {
    
    
    public partial class Resources {
        
        public static string _tsg_610 {
            get {
                return ResourceManager.GetString("_tsg_610", resourceCulture);
            }
        }
        
        public static string _tsg_611 {
            get {
                return ResourceManager.GetString("_tsg_611", resourceCulture);
            }
        }
        
        public static string _tsg_612 {
            get {
                return ResourceManager.GetString("_tsg_612", resourceCulture);
            }
        }
        
        public static string _tsg_613 {
            get {
                return ResourceManager.GetString("_tsg_613", resourceCulture);
            }
        }
        
        public static string _tsg_614 {
            get {
                return ResourceManager.GetString("_tsg_614", resourceCulture);
            }
        }
        
        public static string _tsg_615 {
            get {
                return ResourceManager.GetString("_tsg_615", resourceCulture);
            }
        }
        
        public static string _tsg_616 {
            get {
                return ResourceManager.GetString("_tsg_616", resourceCulture);
            }
        }
        
        public static string _tsg_617 {
            get {
                return ResourceManager.GetString("_tsg_617", resourceCulture);
            }
        }
        
        public static string _tsg_618 {
            get {
                return ResourceManager.GetString("_tsg_618", resourceCulture);
            }
        }
        
        public static string _tsg_619 {
            get {
                return ResourceManager.GetString("_tsg_619", resourceCulture);
            }
        }
        
        public static string _tsg_62 {
            get {
                return ResourceManager.GetString("_tsg_62", resourceCulture);
            }
        }
        
        public static string _tsg_620 {
            get {
                return ResourceManager.GetString("_tsg_620", resourceCulture);
            }
        }
        
        public static string _tsg_621 {
            get {
                return ResourceManager.GetString("_tsg_621", resourceCulture);
            }
        }
        
        public static string _tsg_622 {
            get {
                return ResourceManager.GetString("_tsg_622", resourceCulture);
            }
        }
        
        public static string _tsg_623 {
            get {
                return ResourceManager.GetString("_tsg_623", resourceCulture);
            }
        }
        
        public static string _tsg_624 {
            get {
                return ResourceManager.GetString("_tsg_624", resourceCulture);
            }
        }
        
        public static string _tsg_625 {
            get {
                return ResourceManager.GetString("_tsg_625", resourceCulture);
            }
        }
        
        public static string _tsg_626 {
            get {
                return ResourceManager.GetString("_tsg_626", resourceCulture);
            }
        }
        
        public static string _tsg_627 {
            get {
                return ResourceManager.GetString("_tsg_627", resourceCulture);
            }
        }
        
        public static string _tsg_628 {
            get {
                return ResourceManager.GetString("_tsg_628", resourceCulture);
            }
        }
        
        public static string _tsg_629 {
            get {
                return ResourceManager.GetString("_tsg_629", resourceCulture);
            }
        }
        
        public static string _tsg_63 {
            get {
                return ResourceManager.GetString("_tsg_63", resourceCulture);
            }
        }
        
        public static string _tsg_630 {
            get {
                return ResourceManager.GetString("_tsg_630", resourceCulture);
            }
        }
        
        public static string _tsg_631 {
            get {
                return ResourceManager.GetString("_tsg_631", resourceCulture);
            }
        }
        
        public static string _tsg_632 {
            get {
                return ResourceManager.GetString("_tsg_632", resourceCulture);
            }
        }
        
        public static string _tsg_633 {
            get {
                return ResourceManager.GetString("_tsg_633", resourceCulture);
            }
        }
        
        public static string _tsg_634 {
            get {
                return ResourceManager.GetString("_tsg_634", resourceCulture);
            }
        }
        
        public static string _tsg_635 {
            get {
                return ResourceManager.GetString("_tsg_635", resourceCulture);
            }
        }
        
        public static string _tsg_636 {
            get {
                return ResourceManager.GetString("_tsg_636", resourceCulture);
            }
        }
        
        public static string _tsg_637 {
            get {
                return ResourceManager.GetString("_tsg_637", resourceCulture);
            }
        }
        
        public static string _tsg_638 {
            get {
                return ResourceManager.GetString("_tsg_638", resourceCulture);
            }
        }
        
        public static string _tsg_639 {
            get {
                return ResourceManager.GetString("_tsg_639", resourceCulture);
            }
        }
        
        public static string _tsg_64 {
            get {
                return ResourceManager.GetString("_tsg_64", resourceCulture);
            }
        }
        
        public static string _tsg_640 {
            get {
                return ResourceManager.GetString("_tsg_640", resourceCulture);
            }
        }
        
        public static string _tsg_641 {
            get {
                return ResourceManager.GetString("_tsg_641", resourceCulture);
            }
        }
        
        public static string _tsg_642 {
            get {
                return ResourceManager.GetString("_tsg_642", resourceCulture);
            }
        }
        
        public static string _tsg_643 {
            get {
                return ResourceManager.GetString("_tsg_643", resourceCulture);
            }
        }
        
        public static string _tsg_644 {
            get {
                return ResourceManager.GetString("_tsg_644", resourceCulture);
            }
        }
        
        public static string _tsg_645 {
            get {
                return ResourceManager.GetString("_tsg_645", resourceCulture);
            }
        }
        
        public static string _tsg_646 {
            get {
                return ResourceManager.GetString("_tsg_646", resourceCulture);
            }
        }
        
        public static string _tsg_647 {
            get {
                return ResourceManager.GetString("_tsg_647", resourceCulture);
            }
        }
        
        public static string _tsg_648 {
            get {
                return ResourceManager.GetString("_tsg_648", resourceCulture);
            }
        }
        
        public static string _tsg_649 {
            get {
                return ResourceManager.GetString("_tsg_649", resourceCulture);
            }
        }
        
        public static string _tsg_65 {
            get {
                return ResourceManager.GetString("_tsg_65", resourceCulture);
            }
        }
        
        public static string _tsg_650 {
            get {
                return ResourceManager.GetString("_tsg_650", resourceCulture);
            }
        }
        
        public static string _tsg_651 {
            get {
                return ResourceManager.GetString("_tsg_651", resourceCulture);
            }
        }
        
        public static string _tsg_652 {
            get {
                return ResourceManager.GetString("_tsg_652", resourceCulture);
            }
        }
        
        public static string _tsg_653 {
            get {
                return ResourceManager.GetString("_tsg_653", resourceCulture);
            }
        }
        
        public static string _tsg_654 {
            get {
                return ResourceManager.GetString("_tsg_654", resourceCulture);
            }
        }
        
        public static string _tsg_655 {
            get {
                return ResourceManager.GetString("_tsg_655", resourceCulture);
            }
        }
        
        public static string _tsg_656 {
            get {
                return ResourceManager.GetString("_tsg_656", resourceCulture);
            }
        }
        
        public static string _tsg_657 {
            get {
                return ResourceManager.GetString("_tsg_657", resourceCulture);
            }
        }
        
        public static string _tsg_658 {
            get {
                return ResourceManager.GetString("_tsg_658", resourceCulture);
            }
        }
        
        public static string _tsg_659 {
            get {
                return ResourceManager.GetString("_tsg_659", resourceCulture);
            }
        }
        
        public static string _tsg_66 {
            get {
                return ResourceManager.GetString("_tsg_66", resourceCulture);
            }
        }
        
        public static string _tsg_660 {
            get {
                return ResourceManager.GetString("_tsg_660", resourceCulture);
            }
        }
        
        public static string _tsg_661 {
            get {
                return ResourceManager.GetString("_tsg_661", resourceCulture);
            }
        }
        
        public static string _tsg_662 {
            get {
                return ResourceManager.GetString("_tsg_662", resourceCulture);
            }
        }
        
        public static string _tsg_663 {
            get {
                return ResourceManager.GetString("_tsg_663", resourceCulture);
            }
        }
        
        public static string _tsg_664 {
            get {
                return ResourceManager.GetString("_tsg_664", resourceCulture);
            }
        }
        
        public static string _tsg_665 {
            get {
                return ResourceManager.GetString("_tsg_665", resourceCulture);
            }
        }
        
        public static string _tsg_666 {
            get {
                return ResourceManager.GetString("_tsg_666", resourceCulture);
            }
        }
        
        public static string _tsg_667 {
            get {
                return ResourceManager.GetString("_tsg_667", resourceCulture);
            }
        }
        
        public static string _tsg_668 {
            get {
                return ResourceManager.GetString("_tsg_668", resourceCulture);
            }
        }
        
        public static string _tsg_669 {
            get {
                return ResourceManager.GetString("_tsg_669", resourceCulture);
            }
        }
        
        public static string _tsg_67 {
            get {
                return ResourceManager.GetString("_tsg_67", resourceCulture);
            }
        }
        
        public static string _tsg_670 {
            get {
                return ResourceManager.GetString("_tsg_670", resourceCulture);
            }
        }
        
        public static string _tsg_671 {
            get {
                return ResourceManager.GetString("_tsg_671", resourceCulture);
            }
        }
        
        public static string _tsg_672 {
            get {
                return ResourceManager.GetString("_tsg_672", resourceCulture);
            }
        }
        
        public static string _tsg_673 {
            get {
                return ResourceManager.GetString("_tsg_673", resourceCulture);
            }
        }
        
        public static string _tsg_674 {
            get {
                return ResourceManager.GetString("_tsg_674", resourceCulture);
            }
        }
        
        public static string _tsg_675 {
            get {
                return ResourceManager.GetString("_tsg_675", resourceCulture);
            }
        }
        
        public static string _tsg_676 {
            get {
                return ResourceManager.GetString("_tsg_676", resourceCulture);
            }
        }
        
        public static string _tsg_677 {
            get {
                return ResourceManager.GetString("_tsg_677", resourceCulture);
            }
        }
        
        public static string _tsg_678 {
            get {
                return ResourceManager.GetString("_tsg_678", resourceCulture);
            }
        }
        
        public static string _tsg_679 {
            get {
                return ResourceManager.GetString("_tsg_679", resourceCulture);
            }
        }
        
        public static string _tsg_68 {
            get {
                return ResourceManager.GetString("_tsg_68", resourceCulture);
            }
        }
        
        public static string _tsg_680 {
            get {
                return ResourceManager.GetString("_tsg_680", resourceCulture);
            }
        }
        
        public static string _tsg_681 {
            get {
                return ResourceManager.GetString("_tsg_681", resourceCulture);
            }
        }
        
        public static string _tsg_682 {
            get {
                return ResourceManager.GetString("_tsg_682", resourceCulture);
            }
        }
        
        public static string _tsg_683 {
            get {
                return ResourceManager.GetString("_tsg_683", resourceCulture);
            }
        }
        
        public static string _tsg_684 {
            get {
                return ResourceManager.GetString("_tsg_684", resourceCulture);
            }
        }
        
        public static string _tsg_685 {
            get {
                return ResourceManager.GetString("_tsg_685", resourceCulture);
            }
        }
        
        public static string _tsg_686 {
            get {
                return ResourceManager.GetString("_tsg_686", resourceCulture);
            }
        }
        
        public static string _tsg_687 {
            get {
                return ResourceManager.GetString("_tsg_687", resourceCulture);
            }
        }
        
        public static string _tsg_688 {
            get {
                return ResourceManager.GetString("_tsg_688", resourceCulture);
            }
        }
        
        public static string _tsg_689 {
            get {
                return ResourceManager.GetString("_tsg_689", resourceCulture);
            }
        }
        
        public static string _tsg_69 {
            get {
                return ResourceManager.GetString("_tsg_69", resourceCulture);
            }
        }
        
        public static string _tsg_690 {
            get {
                return ResourceManager.GetString("_tsg_690", resourceCulture);
            }
        }
        
        public static string _tsg_691 {
            get {
                return ResourceManager.GetString("_tsg_691", resourceCulture);
            }
        }
        
        public static string _tsg_692 {
            get {
                return ResourceManager.GetString("_tsg_692", resourceCulture);
            }
        }
        
        public static string _tsg_693 {
            get {
                return ResourceManager.GetString("_tsg_693", resourceCulture);
            }
        }
        
        public static string _tsg_694 {
            get {
                return ResourceManager.GetString("_tsg_694", resourceCulture);
            }
        }
        
        public static string _tsg_695 {
            get {
                return ResourceManager.GetString("_tsg_695", resourceCulture);
            }
        }
        
        public static string _tsg_696 {
            get {
                return ResourceManager.GetString("_tsg_696", resourceCulture);
            }
        }
        
        public static string _tsg_697 {
            get {
                return ResourceManager.GetString("_tsg_697", resourceCulture);
            }
        }
        
        public static string _tsg_698 {
            get {
                return ResourceManager.GetString("_tsg_698", resourceCulture);
            }
        }
        
        public static string _tsg_699 {
            get {
                return ResourceManager.GetString("_tsg_699", resourceCulture);
            }
        }

        public static string _tsg_7 {
            get {
                return ResourceManager.GetString("_tsg_7", resourceCulture);
            }
        }
        
        public static string _tsg_70 {
            get {
                return ResourceManager.GetString("_tsg_70", resourceCulture);
            }
        }
        
        public static string _tsg_700 {
            get {
                return ResourceManager.GetString("_tsg_700", resourceCulture);
            }
        }
        
        public static string _tsg_701 {
            get {
                return ResourceManager.GetString("_tsg_701", resourceCulture);
            }
        }
        
        public static string _tsg_702 {
            get {
                return ResourceManager.GetString("_tsg_702", resourceCulture);
            }
        }
        
        public static string _tsg_703 {
            get {
                return ResourceManager.GetString("_tsg_703", resourceCulture);
            }
        }
        
        public static string _tsg_704 {
            get {
                return ResourceManager.GetString("_tsg_704", resourceCulture);
            }
        }
        
        public static string _tsg_705 {
            get {
                return ResourceManager.GetString("_tsg_705", resourceCulture);
            }
        }
        
        public static string _tsg_706 {
            get {
                return ResourceManager.GetString("_tsg_706", resourceCulture);
            }
        }
        
        public static string _tsg_707 {
            get {
                return ResourceManager.GetString("_tsg_707", resourceCulture);
            }
        }
        
        public static string _tsg_708 {
            get {
                return ResourceManager.GetString("_tsg_708", resourceCulture);
            }
        }
        
        public static string _tsg_709 {
            get {
                return ResourceManager.GetString("_tsg_709", resourceCulture);
            }
        }
        
        public static string _tsg_71 {
            get {
                return ResourceManager.GetString("_tsg_71", resourceCulture);
            }
        }
        
        public static string _tsg_710 {
            get {
                return ResourceManager.GetString("_tsg_710", resourceCulture);
            }
        }
        
        public static string _tsg_711 {
            get {
                return ResourceManager.GetString("_tsg_711", resourceCulture);
            }
        }
        
        public static string _tsg_712 {
            get {
                return ResourceManager.GetString("_tsg_712", resourceCulture);
            }
        }
        
        public static string _tsg_713 {
            get {
                return ResourceManager.GetString("_tsg_713", resourceCulture);
            }
        }
        
        public static string _tsg_714 {
            get {
                return ResourceManager.GetString("_tsg_714", resourceCulture);
            }
        }
        
        public static string _tsg_715 {
            get {
                return ResourceManager.GetString("_tsg_715", resourceCulture);
            }
        }
        
        public static string _tsg_716 {
            get {
                return ResourceManager.GetString("_tsg_716", resourceCulture);
            }
        }
        
        public static string _tsg_717 {
            get {
                return ResourceManager.GetString("_tsg_717", resourceCulture);
            }
        }
        
        public static string _tsg_718 {
            get {
                return ResourceManager.GetString("_tsg_718", resourceCulture);
            }
        }
        
        public static string _tsg_719 {
            get {
                return ResourceManager.GetString("_tsg_719", resourceCulture);
            }
        }
        
        public static string _tsg_72 {
            get {
                return ResourceManager.GetString("_tsg_72", resourceCulture);
            }
        }
        
        public static string _tsg_720 {
            get {
                return ResourceManager.GetString("_tsg_720", resourceCulture);
            }
        }
        
        public static string _tsg_721 {
            get {
                return ResourceManager.GetString("_tsg_721", resourceCulture);
            }
        }
        
        public static string _tsg_722 {
            get {
                return ResourceManager.GetString("_tsg_722", resourceCulture);
            }
        }
        
        public static string _tsg_723 {
            get {
                return ResourceManager.GetString("_tsg_723", resourceCulture);
            }
        }
        
        public static string _tsg_724 {
            get {
                return ResourceManager.GetString("_tsg_724", resourceCulture);
            }
        }
        
        public static string _tsg_725 {
            get {
                return ResourceManager.GetString("_tsg_725", resourceCulture);
            }
        }
        
        public static string _tsg_726 {
            get {
                return ResourceManager.GetString("_tsg_726", resourceCulture);
            }
        }
        
        public static string _tsg_727 {
            get {
                return ResourceManager.GetString("_tsg_727", resourceCulture);
            }
        }
        
        public static string _tsg_728 {
            get {
                return ResourceManager.GetString("_tsg_728", resourceCulture);
            }
        }
        
        public static string _tsg_729 {
            get {
                return ResourceManager.GetString("_tsg_729", resourceCulture);
            }
        }
        
        public static string _tsg_73 {
            get {
                return ResourceManager.GetString("_tsg_73", resourceCulture);
            }
        }
        
        public static string _tsg_730 {
            get {
                return ResourceManager.GetString("_tsg_730", resourceCulture);
            }
        }
        
        public static string _tsg_731 {
            get {
                return ResourceManager.GetString("_tsg_731", resourceCulture);
            }
        }
        
        public static string _tsg_732 {
            get {
                return ResourceManager.GetString("_tsg_732", resourceCulture);
            }
        }
        
        public static string _tsg_733 {
            get {
                return ResourceManager.GetString("_tsg_733", resourceCulture);
            }
        }
        
        public static string _tsg_734 {
            get {
                return ResourceManager.GetString("_tsg_734", resourceCulture);
            }
        }
        
        public static string _tsg_735 {
            get {
                return ResourceManager.GetString("_tsg_735", resourceCulture);
            }
        }
        
        public static string _tsg_736 {
            get {
                return ResourceManager.GetString("_tsg_736", resourceCulture);
            }
        }
        
        public static string _tsg_737 {
            get {
                return ResourceManager.GetString("_tsg_737", resourceCulture);
            }
        }
        
        public static string _tsg_738 {
            get {
                return ResourceManager.GetString("_tsg_738", resourceCulture);
            }
        }
        
        public static string _tsg_739 {
            get {
                return ResourceManager.GetString("_tsg_739", resourceCulture);
            }
        }
        
        public static string _tsg_74 {
            get {
                return ResourceManager.GetString("_tsg_74", resourceCulture);
            }
        }
        
        public static string _tsg_740 {
            get {
                return ResourceManager.GetString("_tsg_740", resourceCulture);
            }
        }
        
        public static string _tsg_741 {
            get {
                return ResourceManager.GetString("_tsg_741", resourceCulture);
            }
        }
        
        public static string _tsg_742 {
            get {
                return ResourceManager.GetString("_tsg_742", resourceCulture);
            }
        }
        
        public static string _tsg_743 {
            get {
                return ResourceManager.GetString("_tsg_743", resourceCulture);
            }
        }
        
        public static string _tsg_744 {
            get {
                return ResourceManager.GetString("_tsg_744", resourceCulture);
            }
        }
        
        public static string _tsg_745 {
            get {
                return ResourceManager.GetString("_tsg_745", resourceCulture);
            }
        }
        
        public static string _tsg_746 {
            get {
                return ResourceManager.GetString("_tsg_746", resourceCulture);
            }
        }
        
        public static string _tsg_747 {
            get {
                return ResourceManager.GetString("_tsg_747", resourceCulture);
            }
        }
        
        public static string _tsg_748 {
            get {
                return ResourceManager.GetString("_tsg_748", resourceCulture);
            }
        }
        
        public static string _tsg_749 {
            get {
                return ResourceManager.GetString("_tsg_749", resourceCulture);
            }
        }
        
        public static string _tsg_75 {
            get {
                return ResourceManager.GetString("_tsg_75", resourceCulture);
            }
        }
        
        public static string _tsg_750 {
            get {
                return ResourceManager.GetString("_tsg_750", resourceCulture);
            }
        }
        
        public static string _tsg_751 {
            get {
                return ResourceManager.GetString("_tsg_751", resourceCulture);
            }
        }
        
        public static string _tsg_752 {
            get {
                return ResourceManager.GetString("_tsg_752", resourceCulture);
            }
        }
        
        public static string _tsg_753 {
            get {
                return ResourceManager.GetString("_tsg_753", resourceCulture);
            }
        }
        
        public static string _tsg_754 {
            get {
                return ResourceManager.GetString("_tsg_754", resourceCulture);
            }
        }
        
        public static string _tsg_755 {
            get {
                return ResourceManager.GetString("_tsg_755", resourceCulture);
            }
        }
        
        public static string _tsg_756 {
            get {
                return ResourceManager.GetString("_tsg_756", resourceCulture);
            }
        }
        
        public static string _tsg_757 {
            get {
                return ResourceManager.GetString("_tsg_757", resourceCulture);
            }
        }
        
        public static string _tsg_758 {
            get {
                return ResourceManager.GetString("_tsg_758", resourceCulture);
            }
        }
        
        public static string _tsg_759 {
            get {
                return ResourceManager.GetString("_tsg_759", resourceCulture);
            }
        }
        
        public static string _tsg_76 {
            get {
                return ResourceManager.GetString("_tsg_76", resourceCulture);
            }
        }
        
        public static string _tsg_760 {
            get {
                return ResourceManager.GetString("_tsg_760", resourceCulture);
            }
        }
        
        public static string _tsg_761 {
            get {
                return ResourceManager.GetString("_tsg_761", resourceCulture);
            }
        }
        
        public static string _tsg_762 {
            get {
                return ResourceManager.GetString("_tsg_762", resourceCulture);
            }
        }
        
        public static string _tsg_763 {
            get {
                return ResourceManager.GetString("_tsg_763", resourceCulture);
            }
        }
        
        public static string _tsg_764 {
            get {
                return ResourceManager.GetString("_tsg_764", resourceCulture);
            }
        }
        
        public static string _tsg_765 {
            get {
                return ResourceManager.GetString("_tsg_765", resourceCulture);
            }
        }
        
        public static string _tsg_766 {
            get {
                return ResourceManager.GetString("_tsg_766", resourceCulture);
            }
        }
        
        public static string _tsg_767 {
            get {
                return ResourceManager.GetString("_tsg_767", resourceCulture);
            }
        }
        
        public static string _tsg_768 {
            get {
                return ResourceManager.GetString("_tsg_768", resourceCulture);
            }
        }
        
        public static string _tsg_769 {
            get {
                return ResourceManager.GetString("_tsg_769", resourceCulture);
            }
        }
        
        public static string _tsg_77 {
            get {
                return ResourceManager.GetString("_tsg_77", resourceCulture);
            }
        }
        
        public static string _tsg_770 {
            get {
                return ResourceManager.GetString("_tsg_770", resourceCulture);
            }
        }
        
        public static string _tsg_771 {
            get {
                return ResourceManager.GetString("_tsg_771", resourceCulture);
            }
        }
        
        public static string _tsg_772 {
            get {
                return ResourceManager.GetString("_tsg_772", resourceCulture);
            }
        }
        
        public static string _tsg_773 {
            get {
                return ResourceManager.GetString("_tsg_773", resourceCulture);
            }
        }
        
        public static string _tsg_774 {
            get {
                return ResourceManager.GetString("_tsg_774", resourceCulture);
            }
        }
        
        public static string _tsg_775 {
            get {
                return ResourceManager.GetString("_tsg_775", resourceCulture);
            }
        }
        
        public static string _tsg_776 {
            get {
                return ResourceManager.GetString("_tsg_776", resourceCulture);
            }
        }
        
        public static string _tsg_777 {
            get {
                return ResourceManager.GetString("_tsg_777", resourceCulture);
            }
        }
        
        public static string _tsg_778 {
            get {
                return ResourceManager.GetString("_tsg_778", resourceCulture);
            }
        }
        
        public static string _tsg_779 {
            get {
                return ResourceManager.GetString("_tsg_779", resourceCulture);
            }
        }
        
        public static string _tsg_78 {
            get {
                return ResourceManager.GetString("_tsg_78", resourceCulture);
            }
        }
        
        public static string _tsg_780 {
            get {
                return ResourceManager.GetString("_tsg_780", resourceCulture);
            }
        }
        
        public static string _tsg_781 {
            get {
                return ResourceManager.GetString("_tsg_781", resourceCulture);
            }
        }
        
        public static string _tsg_782 {
            get {
                return ResourceManager.GetString("_tsg_782", resourceCulture);
            }
        }
        
        public static string _tsg_783 {
            get {
                return ResourceManager.GetString("_tsg_783", resourceCulture);
            }
        }
        
        public static string _tsg_784 {
            get {
                return ResourceManager.GetString("_tsg_784", resourceCulture);
            }
        }
        
        public static string _tsg_785 {
            get {
                return ResourceManager.GetString("_tsg_785", resourceCulture);
            }
        }
        
        public static string _tsg_786 {
            get {
                return ResourceManager.GetString("_tsg_786", resourceCulture);
            }
        }
        
        public static string _tsg_787 {
            get {
                return ResourceManager.GetString("_tsg_787", resourceCulture);
            }
        }
        
        public static string _tsg_788 {
            get {
                return ResourceManager.GetString("_tsg_788", resourceCulture);
            }
        }
        
        public static string _tsg_789 {
            get {
                return ResourceManager.GetString("_tsg_789", resourceCulture);
            }
        }

        public static string _tsg_79 {
            get {
                return ResourceManager.GetString("_tsg_79", resourceCulture);
            }
        }
        
        public static string _tsg_790 {
            get {
                return ResourceManager.GetString("_tsg_790", resourceCulture);
            }
        }
        
        public static string _tsg_791 {
            get {
                return ResourceManager.GetString("_tsg_791", resourceCulture);
            }
        }
        
        public static string _tsg_792 {
            get {
                return ResourceManager.GetString("_tsg_792", resourceCulture);
            }
        }
        
        public static string _tsg_793 {
            get {
                return ResourceManager.GetString("_tsg_793", resourceCulture);
            }
        }
        
        public static string _tsg_794 {
            get {
                return ResourceManager.GetString("_tsg_794", resourceCulture);
            }
        }
        
        public static string _tsg_795 {
            get {
                return ResourceManager.GetString("_tsg_795", resourceCulture);
            }
        }
        
        public static string _tsg_796 {
            get {
                return ResourceManager.GetString("_tsg_796", resourceCulture);
            }
        }
        
        public static string _tsg_797 {
            get {
                return ResourceManager.GetString("_tsg_797", resourceCulture);
            }
        }
        
        public static string _tsg_798 {
            get {
                return ResourceManager.GetString("_tsg_798", resourceCulture);
            }
        }
        
        public static string _tsg_8 {
            get {
                return ResourceManager.GetString("_tsg_8", resourceCulture);
            }
        }
        
        public static string _tsg_80 {
            get {
                return ResourceManager.GetString("_tsg_80", resourceCulture);
            }
        }
        
        public static string _tsg_801 {
            get {
                return ResourceManager.GetString("_tsg_801", resourceCulture);
            }
        }
        
        public static string _tsg_802 {
            get {
                return ResourceManager.GetString("_tsg_802", resourceCulture);
            }
        }
        
        public static string _tsg_803 {
            get {
                return ResourceManager.GetString("_tsg_803", resourceCulture);
            }
        }
        
        public static string _tsg_804 {
            get {
                return ResourceManager.GetString("_tsg_804", resourceCulture);
            }
        }
        
        public static string _tsg_805 {
            get {
                return ResourceManager.GetString("_tsg_805", resourceCulture);
            }
        }
        
        public static string _tsg_806 {
            get {
                return ResourceManager.GetString("_tsg_806", resourceCulture);
            }
        }
        
        public static string _tsg_807 {
            get {
                return ResourceManager.GetString("_tsg_807", resourceCulture);
            }
        }
        
        public static string _tsg_808 {
            get {
                return ResourceManager.GetString("_tsg_808", resourceCulture);
            }
        }
        
        public static string _tsg_809 {
            get {
                return ResourceManager.GetString("_tsg_809", resourceCulture);
            }
        }

        public static string _tsg_81 {
            get {
                return ResourceManager.GetString("_tsg_81", resourceCulture);
            }
        }
        
        public static string _tsg_810 {
            get {
                return ResourceManager.GetString("_tsg_810", resourceCulture);
            }
        }
        
        public static string _tsg_811 {
            get {
                return ResourceManager.GetString("_tsg_811", resourceCulture);
            }
        }
        
        public static string _tsg_812 {
            get {
                return ResourceManager.GetString("_tsg_812", resourceCulture);
            }
        }
        
        public static string _tsg_813 {
            get {
                return ResourceManager.GetString("_tsg_813", resourceCulture);
            }
        }
        
        public static string _tsg_814 {
            get {
                return ResourceManager.GetString("_tsg_814", resourceCulture);
            }
        }
        
        public static string _tsg_815 {
            get {
                return ResourceManager.GetString("_tsg_815", resourceCulture);
            }
        }
        
        public static string _tsg_816 {
            get {
                return ResourceManager.GetString("_tsg_816", resourceCulture);
            }
        }
        
        public static string _tsg_817 {
            get {
                return ResourceManager.GetString("_tsg_817", resourceCulture);
            }
        }
        
        public static string _tsg_818 {
            get {
                return ResourceManager.GetString("_tsg_818", resourceCulture);
            }
        }
        
        public static string _tsg_819 {
            get {
                return ResourceManager.GetString("_tsg_819", resourceCulture);
            }
        }

        public static string _tsg_82 {
            get {
                return ResourceManager.GetString("_tsg_82", resourceCulture);
            }
        }
        
        public static string _tsg_820 {
            get {
                return ResourceManager.GetString("_tsg_820", resourceCulture);
            }
        }
        
        public static string _tsg_821 {
            get {
                return ResourceManager.GetString("_tsg_821", resourceCulture);
            }
        }
        
        public static string _tsg_822 {
            get {
                return ResourceManager.GetString("_tsg_822", resourceCulture);
            }
        }
        
        public static string _tsg_823 {
            get {
                return ResourceManager.GetString("_tsg_823", resourceCulture);
            }
        }
        
        public static string _tsg_824 {
            get {
                return ResourceManager.GetString("_tsg_824", resourceCulture);
            }
        }
        
        public static string _tsg_825 {
            get {
                return ResourceManager.GetString("_tsg_825", resourceCulture);
            }
        }
        
        public static string _tsg_826 {
            get {
                return ResourceManager.GetString("_tsg_826", resourceCulture);
            }
        }
        
        public static string _tsg_827 {
            get {
                return ResourceManager.GetString("_tsg_827", resourceCulture);
            }
        }
        
        public static string _tsg_828 {
            get {
                return ResourceManager.GetString("_tsg_828", resourceCulture);
            }
        }
        
        public static string _tsg_829 {
            get {
                return ResourceManager.GetString("_tsg_829", resourceCulture);
            }
        }
        
        public static string _tsg_83 {
            get {
                return ResourceManager.GetString("_tsg_83", resourceCulture);
            }
        }
        
        public static string _tsg_830 {
            get {
                return ResourceManager.GetString("_tsg_830", resourceCulture);
            }
        }
        
        public static string _tsg_831 {
            get {
                return ResourceManager.GetString("_tsg_831", resourceCulture);
            }
        }
        
        public static string _tsg_832 {
            get {
                return ResourceManager.GetString("_tsg_832", resourceCulture);
            }
        }
        
        public static string _tsg_833 {
            get {
                return ResourceManager.GetString("_tsg_833", resourceCulture);
            }
        }
        
        public static string _tsg_834 {
            get {
                return ResourceManager.GetString("_tsg_834", resourceCulture);
            }
        }
        
        public static string _tsg_835 {
            get {
                return ResourceManager.GetString("_tsg_835", resourceCulture);
            }
        }
        
        public static string _tsg_836 {
            get {
                return ResourceManager.GetString("_tsg_836", resourceCulture);
            }
        }
        
        public static string _tsg_837 {
            get {
                return ResourceManager.GetString("_tsg_837", resourceCulture);
            }
        }
        
        public static string _tsg_838 {
            get {
                return ResourceManager.GetString("_tsg_838", resourceCulture);
            }
        }
        
        public static string _tsg_839 {
            get {
                return ResourceManager.GetString("_tsg_839", resourceCulture);
            }
        }
        
        public static string _tsg_84 {
            get {
                return ResourceManager.GetString("_tsg_84", resourceCulture);
            }
        }
        
        public static string _tsg_840 {
            get {
                return ResourceManager.GetString("_tsg_840", resourceCulture);
            }
        }
        
        public static string _tsg_841 {
            get {
                return ResourceManager.GetString("_tsg_841", resourceCulture);
            }
        }
        
        public static string _tsg_842 {
            get {
                return ResourceManager.GetString("_tsg_842", resourceCulture);
            }
        }
        
        public static string _tsg_843 {
            get {
                return ResourceManager.GetString("_tsg_843", resourceCulture);
            }
        }
        
        public static string _tsg_844 {
            get {
                return ResourceManager.GetString("_tsg_844", resourceCulture);
            }
        }
    }
}
