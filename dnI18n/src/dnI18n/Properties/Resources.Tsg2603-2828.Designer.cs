namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tsg_2603 {
            get {
                return ResourceManager.GetString("_tsg_2603", resourceCulture);
            }
        }
        
        public static string _tsg_2604 {
            get {
                return ResourceManager.GetString("_tsg_2604", resourceCulture);
            }
        }
        
        public static string _tsg_2605 {
            get {
                return ResourceManager.GetString("_tsg_2605", resourceCulture);
            }
        }
        
        public static string _tsg_2606 {
            get {
                return ResourceManager.GetString("_tsg_2606", resourceCulture);
            }
        }
        
        public static string _tsg_2607 {
            get {
                return ResourceManager.GetString("_tsg_2607", resourceCulture);
            }
        }
        
        public static string _tsg_2608 {
            get {
                return ResourceManager.GetString("_tsg_2608", resourceCulture);
            }
        }
        
        public static string _tsg_2609 {
            get {
                return ResourceManager.GetString("_tsg_2609", resourceCulture);
            }
        }
        
        public static string _tsg_261 {
            get {
                return ResourceManager.GetString("_tsg_261", resourceCulture);
            }
        }

        public static string _tsg_2610 {
            get {
                return ResourceManager.GetString("_tsg_2610", resourceCulture);
            }
        }

        public static string _tsg_2611 {
            get {
                return ResourceManager.GetString("_tsg_2611", resourceCulture);
            }
        }

        public static string _tsg_2612 {
            get {
                return ResourceManager.GetString("_tsg_2612", resourceCulture);
            }
        }

        public static string _tsg_2613 {
            get {
                return ResourceManager.GetString("_tsg_2613", resourceCulture);
            }
        }

        public static string _tsg_2614 {
            get {
                return ResourceManager.GetString("_tsg_2614", resourceCulture);
            }
        }

        public static string _tsg_2615 {
            get {
                return ResourceManager.GetString("_tsg_2615", resourceCulture);
            }
        }
        
        public static string _tsg_2616 {
            get {
                return ResourceManager.GetString("_tsg_2616", resourceCulture);
            }
        }
        
        public static string _tsg_2617 {
            get {
                return ResourceManager.GetString("_tsg_2617", resourceCulture);
            }
        }
        
        public static string _tsg_2618 {
            get {
                return ResourceManager.GetString("_tsg_2618", resourceCulture);
            }
        }
        
        public static string _tsg_2619 {
            get {
                return ResourceManager.GetString("_tsg_2619", resourceCulture);
            }
        }
        
        public static string _tsg_262 {
            get {
                return ResourceManager.GetString("_tsg_262", resourceCulture);
            }
        }
        
        public static string _tsg_2620 {
            get {
                return ResourceManager.GetString("_tsg_2620", resourceCulture);
            }
        }
        
        public static string _tsg_2621 {
            get {
                return ResourceManager.GetString("_tsg_2621", resourceCulture);
            }
        }
        
        public static string _tsg_2622 {
            get {
                return ResourceManager.GetString("_tsg_2622", resourceCulture);
            }
        }
        
        public static string _tsg_2623 {
            get {
                return ResourceManager.GetString("_tsg_2623", resourceCulture);
            }
        }
        
        public static string _tsg_2624 {
            get {
                return ResourceManager.GetString("_tsg_2624", resourceCulture);
            }
        }
        
        public static string _tsg_2625 {
            get {
                return ResourceManager.GetString("_tsg_2625", resourceCulture);
            }
        }
        
        public static string _tsg_2626 {
            get {
                return ResourceManager.GetString("_tsg_2626", resourceCulture);
            }
        }
        
        public static string _tsg_2627 {
            get {
                return ResourceManager.GetString("_tsg_2627", resourceCulture);
            }
        }
        
        public static string _tsg_2628 {
            get {
                return ResourceManager.GetString("_tsg_2628", resourceCulture);
            }
        }
        
        public static string _tsg_2629 {
            get {
                return ResourceManager.GetString("_tsg_2629", resourceCulture);
            }
        }
        
        public static string _tsg_263 {
            get {
                return ResourceManager.GetString("_tsg_263", resourceCulture);
            }
        }
        
        public static string _tsg_2630 {
            get {
                return ResourceManager.GetString("_tsg_2630", resourceCulture);
            }
        }
        
        public static string _tsg_2631 {
            get {
                return ResourceManager.GetString("_tsg_2631", resourceCulture);
            }
        }
        
        public static string _tsg_2632 {
            get {
                return ResourceManager.GetString("_tsg_2632", resourceCulture);
            }
        }
        
        public static string _tsg_2633 {
            get {
                return ResourceManager.GetString("_tsg_2633", resourceCulture);
            }
        }

        public static string _tsg_2634 {
            get {
                return ResourceManager.GetString("_tsg_2634", resourceCulture);
            }
        }

        public static string _tsg_2635 {
            get {
                return ResourceManager.GetString("_tsg_2635", resourceCulture);
            }
        }

        public static string _tsg_2636 {
            get {
                return ResourceManager.GetString("_tsg_2636", resourceCulture);
            }
        }
        
        public static string _tsg_2637 {
            get {
                return ResourceManager.GetString("_tsg_2637", resourceCulture);
            }
        }
        
        public static string _tsg_2638 {
            get {
                return ResourceManager.GetString("_tsg_2638", resourceCulture);
            }
        }
        
        public static string _tsg_2639 {
            get {
                return ResourceManager.GetString("_tsg_2639", resourceCulture);
            }
        }
        
        public static string _tsg_264 {
            get {
                return ResourceManager.GetString("_tsg_264", resourceCulture);
            }
        }
        
        public static string _tsg_2640 {
            get {
                return ResourceManager.GetString("_tsg_2640", resourceCulture);
            }
        }
        
        public static string _tsg_2641 {
            get {
                return ResourceManager.GetString("_tsg_2641", resourceCulture);
            }
        }
        
        public static string _tsg_2642 {
            get {
                return ResourceManager.GetString("_tsg_2642", resourceCulture);
            }
        }
        
        public static string _tsg_2643 {
            get {
                return ResourceManager.GetString("_tsg_2643", resourceCulture);
            }
        }
        
        public static string _tsg_2644 {
            get {
                return ResourceManager.GetString("_tsg_2644", resourceCulture);
            }
        }
        
        public static string _tsg_2645 {
            get {
                return ResourceManager.GetString("_tsg_2645", resourceCulture);
            }
        }
        
        public static string _tsg_2646 {
            get {
                return ResourceManager.GetString("_tsg_2646", resourceCulture);
            }
        }
        
        public static string _tsg_2647 {
            get {
                return ResourceManager.GetString("_tsg_2647", resourceCulture);
            }
        }
        
        public static string _tsg_2648 {
            get {
                return ResourceManager.GetString("_tsg_2648", resourceCulture);
            }
        }
        
        public static string _tsg_2649 {
            get {
                return ResourceManager.GetString("_tsg_2649", resourceCulture);
            }
        }
        
        public static string _tsg_265 {
            get {
                return ResourceManager.GetString("_tsg_265", resourceCulture);
            }
        }
        
        public static string _tsg_2650 {
            get {
                return ResourceManager.GetString("_tsg_2650", resourceCulture);
            }
        }
        
        public static string _tsg_2651 {
            get {
                return ResourceManager.GetString("_tsg_2651", resourceCulture);
            }
        }
        
        public static string _tsg_2652 {
            get {
                return ResourceManager.GetString("_tsg_2652", resourceCulture);
            }
        }
        
        public static string _tsg_2653 {
            get {
                return ResourceManager.GetString("_tsg_2653", resourceCulture);
            }
        }
        
        public static string _tsg_2654 {
            get {
                return ResourceManager.GetString("_tsg_2654", resourceCulture);
            }
        }
        
        public static string _tsg_2655 {
            get {
                return ResourceManager.GetString("_tsg_2655", resourceCulture);
            }
        }
        
        public static string _tsg_2656 {
            get {
                return ResourceManager.GetString("_tsg_2656", resourceCulture);
            }
        }
        
        public static string _tsg_2657 {
            get {
                return ResourceManager.GetString("_tsg_2657", resourceCulture);
            }
        }
        
        public static string _tsg_2658 {
            get {
                return ResourceManager.GetString("_tsg_2658", resourceCulture);
            }
        }
        
        public static string _tsg_2659 {
            get {
                return ResourceManager.GetString("_tsg_2659", resourceCulture);
            }
        }
        
        public static string _tsg_266 {
            get {
                return ResourceManager.GetString("_tsg_266", resourceCulture);
            }
        }
        
        public static string _tsg_2660 {
            get {
                return ResourceManager.GetString("_tsg_2660", resourceCulture);
            }
        }
        
        public static string _tsg_2661 {
            get {
                return ResourceManager.GetString("_tsg_2661", resourceCulture);
            }
        }
        
        public static string _tsg_2662 {
            get {
                return ResourceManager.GetString("_tsg_2662", resourceCulture);
            }
        }

        public static string _tsg_2663 {
            get {
                return ResourceManager.GetString("_tsg_2663", resourceCulture);
            }
        }

        public static string _tsg_2664 {
            get {
                return ResourceManager.GetString("_tsg_2664", resourceCulture);
            }
        }

        public static string _tsg_2665 {
            get {
                return ResourceManager.GetString("_tsg_2665", resourceCulture);
            }
        }
        
        public static string _tsg_2666 {
            get {
                return ResourceManager.GetString("_tsg_2666", resourceCulture);
            }
        }
        
        public static string _tsg_2667 {
            get {
                return ResourceManager.GetString("_tsg_2667", resourceCulture);
            }
        }
        
        public static string _tsg_2668 {
            get {
                return ResourceManager.GetString("_tsg_2668", resourceCulture);
            }
        }
        
        public static string _tsg_2669 {
            get {
                return ResourceManager.GetString("_tsg_2669", resourceCulture);
            }
        }
        
        public static string _tsg_267 {
            get {
                return ResourceManager.GetString("_tsg_267", resourceCulture);
            }
        }
        
        public static string _tsg_2670 {
            get {
                return ResourceManager.GetString("_tsg_2670", resourceCulture);
            }
        }
        
        public static string _tsg_2671 {
            get {
                return ResourceManager.GetString("_tsg_2671", resourceCulture);
            }
        }
        
        public static string _tsg_2672 {
            get {
                return ResourceManager.GetString("_tsg_2672", resourceCulture);
            }
        }
        
        public static string _tsg_2673 {
            get {
                return ResourceManager.GetString("_tsg_2673", resourceCulture);
            }
        }
        
        public static string _tsg_2674 {
            get {
                return ResourceManager.GetString("_tsg_2674", resourceCulture);
            }
        }
        
        public static string _tsg_2675 {
            get {
                return ResourceManager.GetString("_tsg_2675", resourceCulture);
            }
        }

        public static string _tsg_2676 {
            get {
                return ResourceManager.GetString("_tsg_2676", resourceCulture);
            }
        }

        public static string _tsg_2677 {
            get {
                return ResourceManager.GetString("_tsg_2677", resourceCulture);
            }
        }

        public static string _tsg_2678 {
            get {
                return ResourceManager.GetString("_tsg_2678", resourceCulture);
            }
        }
        
        public static string _tsg_2679 {
            get {
                return ResourceManager.GetString("_tsg_2679", resourceCulture);
            }
        }
        
        public static string _tsg_268 {
            get {
                return ResourceManager.GetString("_tsg_268", resourceCulture);
            }
        }
        
        public static string _tsg_2680 {
            get {
                return ResourceManager.GetString("_tsg_2680", resourceCulture);
            }
        }
        
        public static string _tsg_2681 {
            get {
                return ResourceManager.GetString("_tsg_2681", resourceCulture);
            }
        }
        
        public static string _tsg_2682 {
            get {
                return ResourceManager.GetString("_tsg_2682", resourceCulture);
            }
        }
        
        public static string _tsg_2683 {
            get {
                return ResourceManager.GetString("_tsg_2683", resourceCulture);
            }
        }
        
        public static string _tsg_2684 {
            get {
                return ResourceManager.GetString("_tsg_2684", resourceCulture);
            }
        }
        
        public static string _tsg_2685 {
            get {
                return ResourceManager.GetString("_tsg_2685", resourceCulture);
            }
        }
        
        public static string _tsg_2686 {
            get {
                return ResourceManager.GetString("_tsg_2686", resourceCulture);
            }
        }
        
        public static string _tsg_2687 {
            get {
                return ResourceManager.GetString("_tsg_2687", resourceCulture);
            }
        }

        public static string _tsg_2688 {
            get {
                return ResourceManager.GetString("_tsg_2688", resourceCulture);
            }
        }

        public static string _tsg_2689 {
            get {
                return ResourceManager.GetString("_tsg_2689", resourceCulture);
            }
        }

        public static string _tsg_269 {
            get {
                return ResourceManager.GetString("_tsg_269", resourceCulture);
            }
        }
        
        public static string _tsg_2690 {
            get {
                return ResourceManager.GetString("_tsg_2690", resourceCulture);
            }
        }
        
        public static string _tsg_2691 {
            get {
                return ResourceManager.GetString("_tsg_2691", resourceCulture);
            }
        }
        
        public static string _tsg_2692 {
            get {
                return ResourceManager.GetString("_tsg_2692", resourceCulture);
            }
        }
        
        public static string _tsg_2693 {
            get {
                return ResourceManager.GetString("_tsg_2693", resourceCulture);
            }
        }
        
        public static string _tsg_2694 {
            get {
                return ResourceManager.GetString("_tsg_2694", resourceCulture);
            }
        }
        
        public static string _tsg_2695 {
            get {
                return ResourceManager.GetString("_tsg_2695", resourceCulture);
            }
        }
        
        public static string _tsg_2696 {
            get {
                return ResourceManager.GetString("_tsg_2696", resourceCulture);
            }
        }
        
        public static string _tsg_2697 {
            get {
                return ResourceManager.GetString("_tsg_2697", resourceCulture);
            }
        }
        
        public static string _tsg_2698 {
            get {
                return ResourceManager.GetString("_tsg_2698", resourceCulture);
            }
        }
        
        public static string _tsg_2699 {
            get {
                return ResourceManager.GetString("_tsg_2699", resourceCulture);
            }
        }
        
        public static string _tsg_27 {
            get {
                return ResourceManager.GetString("_tsg_27", resourceCulture);
            }
        }
        
        public static string _tsg_270 {
            get {
                return ResourceManager.GetString("_tsg_270", resourceCulture);
            }
        }
        
        public static string _tsg_2700 {
            get {
                return ResourceManager.GetString("_tsg_2700", resourceCulture);
            }
        }
        
        public static string _tsg_2701 {
            get {
                return ResourceManager.GetString("_tsg_2701", resourceCulture);
            }
        }
        
        public static string _tsg_2702 {
            get {
                return ResourceManager.GetString("_tsg_2702", resourceCulture);
            }
        }
        
        public static string _tsg_2703 {
            get {
                return ResourceManager.GetString("_tsg_2703", resourceCulture);
            }
        }
        
        public static string _tsg_2704 {
            get {
                return ResourceManager.GetString("_tsg_2704", resourceCulture);
            }
        }
        
        public static string _tsg_2705 {
            get {
                return ResourceManager.GetString("_tsg_2705", resourceCulture);
            }
        }
        
        public static string _tsg_2706 {
            get {
                return ResourceManager.GetString("_tsg_2706", resourceCulture);
            }
        }
        
        public static string _tsg_2707 {
            get {
                return ResourceManager.GetString("_tsg_2707", resourceCulture);
            }
        }
        
        public static string _tsg_2708 {
            get {
                return ResourceManager.GetString("_tsg_2708", resourceCulture);
            }
        }
        
        public static string _tsg_2709 {
            get {
                return ResourceManager.GetString("_tsg_2709", resourceCulture);
            }
        }
        
        public static string _tsg_271 {
            get {
                return ResourceManager.GetString("_tsg_271", resourceCulture);
            }
        }
        
        public static string _tsg_2710 {
            get {
                return ResourceManager.GetString("_tsg_2710", resourceCulture);
            }
        }
        
        public static string _tsg_2711 {
            get {
                return ResourceManager.GetString("_tsg_2711", resourceCulture);
            }
        }
        
        public static string _tsg_2712 {
            get {
                return ResourceManager.GetString("_tsg_2712", resourceCulture);
            }
        }
        
        public static string _tsg_2713 {
            get {
                return ResourceManager.GetString("_tsg_2713", resourceCulture);
            }
        }
        
        public static string _tsg_2714 {
            get {
                return ResourceManager.GetString("_tsg_2714", resourceCulture);
            }
        }
        
        public static string _tsg_2715 {
            get {
                return ResourceManager.GetString("_tsg_2715", resourceCulture);
            }
        }
        
        public static string _tsg_2716 {
            get {
                return ResourceManager.GetString("_tsg_2716", resourceCulture);
            }
        }
        
        public static string _tsg_2717 {
            get {
                return ResourceManager.GetString("_tsg_2717", resourceCulture);
            }
        }
        
        public static string _tsg_2718 {
            get {
                return ResourceManager.GetString("_tsg_2718", resourceCulture);
            }
        }
        
        public static string _tsg_2719 {
            get {
                return ResourceManager.GetString("_tsg_2719", resourceCulture);
            }
        }
        
        public static string _tsg_272 {
            get {
                return ResourceManager.GetString("_tsg_272", resourceCulture);
            }
        }
        
        public static string _tsg_2720 {
            get {
                return ResourceManager.GetString("_tsg_2720", resourceCulture);
            }
        }
        
        public static string _tsg_2721 {
            get {
                return ResourceManager.GetString("_tsg_2721", resourceCulture);
            }
        }
        
        public static string _tsg_2722 {
            get {
                return ResourceManager.GetString("_tsg_2722", resourceCulture);
            }
        }
        
        public static string _tsg_2723 {
            get {
                return ResourceManager.GetString("_tsg_2723", resourceCulture);
            }
        }
        
        public static string _tsg_2724 {
            get {
                return ResourceManager.GetString("_tsg_2724", resourceCulture);
            }
        }
        
        public static string _tsg_2725 {
            get {
                return ResourceManager.GetString("_tsg_2725", resourceCulture);
            }
        }
        
        public static string _tsg_2726 {
            get {
                return ResourceManager.GetString("_tsg_2726", resourceCulture);
            }
        }
        
        public static string _tsg_2727 {
            get {
                return ResourceManager.GetString("_tsg_2727", resourceCulture);
            }
        }
        
        public static string _tsg_2728 {
            get {
                return ResourceManager.GetString("_tsg_2728", resourceCulture);
            }
        }
        
        public static string _tsg_2729 {
            get {
                return ResourceManager.GetString("_tsg_2729", resourceCulture);
            }
        }
        
        public static string _tsg_273 {
            get {
                return ResourceManager.GetString("_tsg_273", resourceCulture);
            }
        }
        
        public static string _tsg_2730 {
            get {
                return ResourceManager.GetString("_tsg_2730", resourceCulture);
            }
        }
        
        public static string _tsg_2731 {
            get {
                return ResourceManager.GetString("_tsg_2731", resourceCulture);
            }
        }
        
        public static string _tsg_2732 {
            get {
                return ResourceManager.GetString("_tsg_2732", resourceCulture);
            }
        }
        
        public static string _tsg_2733 {
            get {
                return ResourceManager.GetString("_tsg_2733", resourceCulture);
            }
        }
        
        public static string _tsg_2734 {
            get {
                return ResourceManager.GetString("_tsg_2734", resourceCulture);
            }
        }
        
        public static string _tsg_2735 {
            get {
                return ResourceManager.GetString("_tsg_2735", resourceCulture);
            }
        }
        
        public static string _tsg_2736 {
            get {
                return ResourceManager.GetString("_tsg_2736", resourceCulture);
            }
        }
        
        public static string _tsg_2737 {
            get {
                return ResourceManager.GetString("_tsg_2737", resourceCulture);
            }
        }
        
        public static string _tsg_2738 {
            get {
                return ResourceManager.GetString("_tsg_2738", resourceCulture);
            }
        }
        
        public static string _tsg_2739 {
            get {
                return ResourceManager.GetString("_tsg_2739", resourceCulture);
            }
        }
        
        public static string _tsg_274 {
            get {
                return ResourceManager.GetString("_tsg_274", resourceCulture);
            }
        }
        
        public static string _tsg_2740 {
            get {
                return ResourceManager.GetString("_tsg_2740", resourceCulture);
            }
        }
        
        public static string _tsg_2741 {
            get {
                return ResourceManager.GetString("_tsg_2741", resourceCulture);
            }
        }
        
        public static string _tsg_2742 {
            get {
                return ResourceManager.GetString("_tsg_2742", resourceCulture);
            }
        }
        
        public static string _tsg_2743 {
            get {
                return ResourceManager.GetString("_tsg_2743", resourceCulture);
            }
        }
        
        public static string _tsg_2744 {
            get {
                return ResourceManager.GetString("_tsg_2744", resourceCulture);
            }
        }
        
        public static string _tsg_2745 {
            get {
                return ResourceManager.GetString("_tsg_2745", resourceCulture);
            }
        }
        
        public static string _tsg_2746 {
            get {
                return ResourceManager.GetString("_tsg_2746", resourceCulture);
            }
        }

        public static string _tsg_2747 {
            get {
                return ResourceManager.GetString("_tsg_2747", resourceCulture);
            }
        }

        public static string _tsg_2748 {
            get {
                return ResourceManager.GetString("_tsg_2748", resourceCulture);
            }
        }

        public static string _tsg_2749 {
            get {
                return ResourceManager.GetString("_tsg_2749", resourceCulture);
            }
        }
        
        public static string _tsg_275 {
            get {
                return ResourceManager.GetString("_tsg_275", resourceCulture);
            }
        }
        
        public static string _tsg_2750 {
            get {
                return ResourceManager.GetString("_tsg_2750", resourceCulture);
            }
        }
        
        public static string _tsg_2751 {
            get {
                return ResourceManager.GetString("_tsg_2751", resourceCulture);
            }
        }
        
        public static string _tsg_2752 {
            get {
                return ResourceManager.GetString("_tsg_2752", resourceCulture);
            }
        }
        
        public static string _tsg_2753 {
            get {
                return ResourceManager.GetString("_tsg_2753", resourceCulture);
            }
        }
        
        public static string _tsg_2754 {
            get {
                return ResourceManager.GetString("_tsg_2754", resourceCulture);
            }
        }
        
        public static string _tsg_2755 {
            get {
                return ResourceManager.GetString("_tsg_2755", resourceCulture);
            }
        }
        
        public static string _tsg_2756 {
            get {
                return ResourceManager.GetString("_tsg_2756", resourceCulture);
            }
        }
        
        public static string _tsg_2757 {
            get {
                return ResourceManager.GetString("_tsg_2757", resourceCulture);
            }
        }
        
        public static string _tsg_2758 {
            get {
                return ResourceManager.GetString("_tsg_2758", resourceCulture);
            }
        }
        
        public static string _tsg_2759 {
            get {
                return ResourceManager.GetString("_tsg_2759", resourceCulture);
            }
        }
        
        public static string _tsg_276 {
            get {
                return ResourceManager.GetString("_tsg_276", resourceCulture);
            }
        }
        
        public static string _tsg_2760 {
            get {
                return ResourceManager.GetString("_tsg_2760", resourceCulture);
            }
        }
        
        public static string _tsg_2761 {
            get {
                return ResourceManager.GetString("_tsg_2761", resourceCulture);
            }
        }
        
        public static string _tsg_2762 {
            get {
                return ResourceManager.GetString("_tsg_2762", resourceCulture);
            }
        }
        
        public static string _tsg_2763 {
            get {
                return ResourceManager.GetString("_tsg_2763", resourceCulture);
            }
        }
        
        public static string _tsg_2764 {
            get {
                return ResourceManager.GetString("_tsg_2764", resourceCulture);
            }
        }
        
        public static string _tsg_2765 {
            get {
                return ResourceManager.GetString("_tsg_2765", resourceCulture);
            }
        }
        
        public static string _tsg_2766 {
            get {
                return ResourceManager.GetString("_tsg_2766", resourceCulture);
            }
        }
        
        public static string _tsg_2767 {
            get {
                return ResourceManager.GetString("_tsg_2767", resourceCulture);
            }
        }
        
        public static string _tsg_2768 {
            get {
                return ResourceManager.GetString("_tsg_2768", resourceCulture);
            }
        }
        
        public static string _tsg_2769 {
            get {
                return ResourceManager.GetString("_tsg_2769", resourceCulture);
            }
        }
        
        public static string _tsg_277 {
            get {
                return ResourceManager.GetString("_tsg_277", resourceCulture);
            }
        }
        
        public static string _tsg_2770 {
            get {
                return ResourceManager.GetString("_tsg_2770", resourceCulture);
            }
        }
        
        public static string _tsg_2771 {
            get {
                return ResourceManager.GetString("_tsg_2771", resourceCulture);
            }
        }
        
        public static string _tsg_2772 {
            get {
                return ResourceManager.GetString("_tsg_2772", resourceCulture);
            }
        }
        
        public static string _tsg_2773 {
            get {
                return ResourceManager.GetString("_tsg_2773", resourceCulture);
            }
        }
        
        public static string _tsg_2774 {
            get {
                return ResourceManager.GetString("_tsg_2774", resourceCulture);
            }
        }
        
        public static string _tsg_2775 {
            get {
                return ResourceManager.GetString("_tsg_2775", resourceCulture);
            }
        }

        public static string _tsg_2776 {
            get {
                return ResourceManager.GetString("_tsg_2776", resourceCulture);
            }
        }

        public static string _tsg_2777 {
            get {
                return ResourceManager.GetString("_tsg_2777", resourceCulture);
            }
        }

        public static string _tsg_2778 {
            get {
                return ResourceManager.GetString("_tsg_2778", resourceCulture);
            }
        }
        
        public static string _tsg_2779 {
            get {
                return ResourceManager.GetString("_tsg_2779", resourceCulture);
            }
        }
        
        public static string _tsg_278 {
            get {
                return ResourceManager.GetString("_tsg_278", resourceCulture);
            }
        }
        
        public static string _tsg_2780 {
            get {
                return ResourceManager.GetString("_tsg_2780", resourceCulture);
            }
        }
        
        public static string _tsg_2781 {
            get {
                return ResourceManager.GetString("_tsg_2781", resourceCulture);
            }
        }
        
        public static string _tsg_2782 {
            get {
                return ResourceManager.GetString("_tsg_2782", resourceCulture);
            }
        }
        
        public static string _tsg_2783 {
            get {
                return ResourceManager.GetString("_tsg_2783", resourceCulture);
            }
        }
        
        public static string _tsg_2784 {
            get {
                return ResourceManager.GetString("_tsg_2784", resourceCulture);
            }
        }
        
        public static string _tsg_2785 {
            get {
                return ResourceManager.GetString("_tsg_2785", resourceCulture);
            }
        }
        
        public static string _tsg_2786 {
            get {
                return ResourceManager.GetString("_tsg_2786", resourceCulture);
            }
        }
        
        public static string _tsg_2787 {
            get {
                return ResourceManager.GetString("_tsg_2787", resourceCulture);
            }
        }

        public static string _tsg_2788 {
            get {
                return ResourceManager.GetString("_tsg_2788", resourceCulture);
            }
        }

        public static string _tsg_2789 {
            get {
                return ResourceManager.GetString("_tsg_2789", resourceCulture);
            }
        }

        public static string _tsg_279 {
            get {
                return ResourceManager.GetString("_tsg_279", resourceCulture);
            }
        }
        
        public static string _tsg_2790 {
            get {
                return ResourceManager.GetString("_tsg_2790", resourceCulture);
            }
        }
        
        public static string _tsg_2791 {
            get {
                return ResourceManager.GetString("_tsg_2791", resourceCulture);
            }
        }
        
        public static string _tsg_2792 {
            get {
                return ResourceManager.GetString("_tsg_2792", resourceCulture);
            }
        }
        
        public static string _tsg_2793 {
            get {
                return ResourceManager.GetString("_tsg_2793", resourceCulture);
            }
        }
        
        public static string _tsg_2794 {
            get {
                return ResourceManager.GetString("_tsg_2794", resourceCulture);
            }
        }
        
        public static string _tsg_2795 {
            get {
                return ResourceManager.GetString("_tsg_2795", resourceCulture);
            }
        }
        
        public static string _tsg_2796 {
            get {
                return ResourceManager.GetString("_tsg_2796", resourceCulture);
            }
        }
        
        public static string _tsg_2797 {
            get {
                return ResourceManager.GetString("_tsg_2797", resourceCulture);
            }
        }
        
        public static string _tsg_2798 {
            get {
                return ResourceManager.GetString("_tsg_2798", resourceCulture);
            }
        }
        
        public static string _tsg_2799 {
            get {
                return ResourceManager.GetString("_tsg_2799", resourceCulture);
            }
        }
        
        public static string _tsg_28 {
            get {
                return ResourceManager.GetString("_tsg_28", resourceCulture);
            }
        }
        
        public static string _tsg_280 {
            get {
                return ResourceManager.GetString("_tsg_280", resourceCulture);
            }
        }
        
        public static string _tsg_2800 {
            get {
                return ResourceManager.GetString("_tsg_2800", resourceCulture);
            }
        }
        
        public static string _tsg_2801 {
            get {
                return ResourceManager.GetString("_tsg_2801", resourceCulture);
            }
        }
        
        public static string _tsg_2802 {
            get {
                return ResourceManager.GetString("_tsg_2802", resourceCulture);
            }
        }
        
        public static string _tsg_2804 {
            get {
                return ResourceManager.GetString("_tsg_2804", resourceCulture);
            }
        }
        
        public static string _tsg_2805 {
            get {
                return ResourceManager.GetString("_tsg_2805", resourceCulture);
            }
        }
        
        public static string _tsg_2806 {
            get {
                return ResourceManager.GetString("_tsg_2806", resourceCulture);
            }
        }

        public static string _tsg_2807 {
            get {
                return ResourceManager.GetString("_tsg_2807", resourceCulture);
            }
        }

        public static string _tsg_2808 {
            get {
                return ResourceManager.GetString("_tsg_2808", resourceCulture);
            }
        }

        public static string _tsg_2809 {
            get {
                return ResourceManager.GetString("_tsg_2809", resourceCulture);
            }
        }
        
        public static string _tsg_281 {
            get {
                return ResourceManager.GetString("_tsg_281", resourceCulture);
            }
        }
        
        public static string _tsg_2810 {
            get {
                return ResourceManager.GetString("_tsg_2810", resourceCulture);
            }
        }
        
        public static string _tsg_2811 {
            get {
                return ResourceManager.GetString("_tsg_2811", resourceCulture);
            }
        }
        
        public static string _tsg_2812 {
            get {
                return ResourceManager.GetString("_tsg_2812", resourceCulture);
            }
        }
        
        public static string _tsg_2813 {
            get {
                return ResourceManager.GetString("_tsg_2813", resourceCulture);
            }
        }
        
        public static string _tsg_2814 {
            get {
                return ResourceManager.GetString("_tsg_2814", resourceCulture);
            }
        }
        
        public static string _tsg_2815 {
            get {
                return ResourceManager.GetString("_tsg_2815", resourceCulture);
            }
        }
        
        public static string _tsg_2816 {
            get {
                return ResourceManager.GetString("_tsg_2816", resourceCulture);
            }
        }
        
        public static string _tsg_2817 {
            get {
                return ResourceManager.GetString("_tsg_2817", resourceCulture);
            }
        }
        
        public static string _tsg_2818 {
            get {
                return ResourceManager.GetString("_tsg_2818", resourceCulture);
            }
        }
        
        public static string _tsg_2819 {
            get {
                return ResourceManager.GetString("_tsg_2819", resourceCulture);
            }
        }
        
        public static string _tsg_282 {
            get {
                return ResourceManager.GetString("_tsg_282", resourceCulture);
            }
        }
        
        public static string _tsg_2820 {
            get {
                return ResourceManager.GetString("_tsg_2820", resourceCulture);
            }
        }
        
        public static string _tsg_2821 {
            get {
                return ResourceManager.GetString("_tsg_2821", resourceCulture);
            }
        }
        
        public static string _tsg_2822 {
            get {
                return ResourceManager.GetString("_tsg_2822", resourceCulture);
            }
        }
        
        public static string _tsg_2823 {
            get {
                return ResourceManager.GetString("_tsg_2823", resourceCulture);
            }
        }
        
        public static string _tsg_2824 {
            get {
                return ResourceManager.GetString("_tsg_2824", resourceCulture);
            }
        }
        
        public static string _tsg_2825 {
            get {
                return ResourceManager.GetString("_tsg_2825", resourceCulture);
            }
        }

        public static string _tsg_2826 {
            get {
                return ResourceManager.GetString("_tsg_2826", resourceCulture);
            }
        }

        public static string _tsg_2827 {
            get {
                return ResourceManager.GetString("_tsg_2827", resourceCulture);
            }
        }

        public static string _tsg_2828 {
            get {
                return ResourceManager.GetString("_tsg_2828", resourceCulture);
            }
        }
    }
}
