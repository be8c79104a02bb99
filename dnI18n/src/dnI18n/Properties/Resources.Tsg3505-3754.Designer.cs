namespace dnI18n.Properties
{
    public partial class Resources
    {
        public static string _tsg_3505
            => ResourceManager.GetString("_tsg_3505", resourceCulture);

        public static string _tsg_3506
            => ResourceManager.GetString("_tsg_3506", resourceCulture);

        public static string _tsg_3507
            => ResourceManager.GetString("_tsg_3507", resourceCulture);

        public static string _tsg_3508
            => ResourceManager.GetString("_tsg_3508", resourceCulture);

        public static string _tsg_3509
            => ResourceManager.GetString("_tsg_3509", resourceCulture);

        public static string _tsg_351
            => ResourceManager.GetString("_tsg_351", resourceCulture);

        public static string _tsg_3510
            => ResourceManager.GetString("_tsg_3510", resourceCulture);

        public static string _tsg_3511
            => ResourceManager.GetString("_tsg_3511", resourceCulture);

        public static string _tsg_3512
            => ResourceManager.GetString("_tsg_3512", resourceCulture);

        public static string _tsg_3513
            => ResourceManager.GetString("_tsg_3513", resourceCulture);

        public static string _tsg_3514
            => ResourceManager.GetString("_tsg_3514", resourceCulture);

        public static string _tsg_3515
            => ResourceManager.GetString("_tsg_3515", resourceCulture);

        public static string _tsg_3516
            => ResourceManager.GetString("_tsg_3516", resourceCulture);

        public static string _tsg_3518
            => ResourceManager.GetString("_tsg_3518", resourceCulture);

        public static string _tsg_3519
            => ResourceManager.GetString("_tsg_3519", resourceCulture);

        public static string _tsg_352
            => ResourceManager.GetString("_tsg_352", resourceCulture);

        public static string _tsg_3520
            => ResourceManager.GetString("_tsg_3520", resourceCulture);

        public static string _tsg_3521
            => ResourceManager.GetString("_tsg_3521", resourceCulture);

        public static string _tsg_3522
            => ResourceManager.GetString("_tsg_3522", resourceCulture);

        public static string _tsg_3523
            => ResourceManager.GetString("_tsg_3523", resourceCulture);

        public static string _tsg_3524
            => ResourceManager.GetString("_tsg_3524", resourceCulture);

        public static string _tsg_3525
            => ResourceManager.GetString("_tsg_3525", resourceCulture);

        public static string _tsg_3526
            => ResourceManager.GetString("_tsg_3526", resourceCulture);

        public static string _tsg_3527
            => ResourceManager.GetString("_tsg_3527", resourceCulture);

        public static string _tsg_3528
            => ResourceManager.GetString("_tsg_3528", resourceCulture);

        public static string _tsg_3529
            => ResourceManager.GetString("_tsg_3529", resourceCulture);

        public static string _tsg_353
            => ResourceManager.GetString("_tsg_353", resourceCulture);

        public static string _tsg_3530
            => ResourceManager.GetString("_tsg_3530", resourceCulture);

        public static string _tsg_3531
            => ResourceManager.GetString("_tsg_3531", resourceCulture);

        public static string _tsg_3532
            => ResourceManager.GetString("_tsg_3532", resourceCulture);

        public static string _tsg_3533
            => ResourceManager.GetString("_tsg_3533", resourceCulture);

        public static string _tsg_3534
            => ResourceManager.GetString("_tsg_3534", resourceCulture);

        public static string _tsg_3535
            => ResourceManager.GetString("_tsg_3535", resourceCulture);

        public static string _tsg_3536
            => ResourceManager.GetString("_tsg_3536", resourceCulture);

        public static string _tsg_3537
            => ResourceManager.GetString("_tsg_3537", resourceCulture);

        public static string _tsg_3538
            => ResourceManager.GetString("_tsg_3538", resourceCulture);

        public static string _tsg_3539
            => ResourceManager.GetString("_tsg_3539", resourceCulture);

        public static string _tsg_354
            => ResourceManager.GetString("_tsg_354", resourceCulture);

        public static string _tsg_3540
            => ResourceManager.GetString("_tsg_3540", resourceCulture);

        public static string _tsg_3541
            => ResourceManager.GetString("_tsg_3541", resourceCulture);

        public static string _tsg_3542
            => ResourceManager.GetString("_tsg_3542", resourceCulture);

        public static string _tsg_3543
            => ResourceManager.GetString("_tsg_3543", resourceCulture);

        public static string _tsg_3544
            => ResourceManager.GetString("_tsg_3544", resourceCulture);

        public static string _tsg_3545
            => ResourceManager.GetString("_tsg_3545", resourceCulture);

        public static string _tsg_3546
            => ResourceManager.GetString("_tsg_3546", resourceCulture);

        public static string _tsg_3547
            => ResourceManager.GetString("_tsg_3547", resourceCulture);

        public static string _tsg_3548
            => ResourceManager.GetString("_tsg_3548", resourceCulture);

        public static string _tsg_3549
            => ResourceManager.GetString("_tsg_3549", resourceCulture);

        public static string _tsg_355
            => ResourceManager.GetString("_tsg_355", resourceCulture);

        public static string _tsg_3550
            => ResourceManager.GetString("_tsg_3550", resourceCulture);

        public static string _tsg_3551
            => ResourceManager.GetString("_tsg_3551", resourceCulture);

        public static string _tsg_3552
            => ResourceManager.GetString("_tsg_3552", resourceCulture);

        public static string _tsg_3553
            => ResourceManager.GetString("_tsg_3553", resourceCulture);

        public static string _tsg_3554
            => ResourceManager.GetString("_tsg_3554", resourceCulture);

        public static string _tsg_3555
            => ResourceManager.GetString("_tsg_3555", resourceCulture);

        public static string _tsg_3556
            => ResourceManager.GetString("_tsg_3556", resourceCulture);

        public static string _tsg_3557
            => ResourceManager.GetString("_tsg_3557", resourceCulture);

        public static string _tsg_3558
            => ResourceManager.GetString("_tsg_3558", resourceCulture);

        public static string _tsg_3559
            => ResourceManager.GetString("_tsg_3559", resourceCulture);

        public static string _tsg_356
            => ResourceManager.GetString("_tsg_356", resourceCulture);

        public static string _tsg_3560
            => ResourceManager.GetString("_tsg_3560", resourceCulture);

        public static string _tsg_3561
            => ResourceManager.GetString("_tsg_3561", resourceCulture);

        public static string _tsg_3562
            => ResourceManager.GetString("_tsg_3562", resourceCulture);

        public static string _tsg_3563
            => ResourceManager.GetString("_tsg_3563", resourceCulture);

        public static string _tsg_3564
            => ResourceManager.GetString("_tsg_3564", resourceCulture);

        public static string _tsg_3565
            => ResourceManager.GetString("_tsg_3565", resourceCulture);

        public static string _tsg_3566
            => ResourceManager.GetString("_tsg_3566", resourceCulture);

        public static string _tsg_3567
            => ResourceManager.GetString("_tsg_3567", resourceCulture);

        public static string _tsg_3568
            => ResourceManager.GetString("_tsg_3568", resourceCulture);

        public static string _tsg_3569
            => ResourceManager.GetString("_tsg_3569", resourceCulture);

        public static string _tsg_357
            => ResourceManager.GetString("_tsg_357", resourceCulture);

        public static string _tsg_3570
            => ResourceManager.GetString("_tsg_3570", resourceCulture);

        public static string _tsg_3571
            => ResourceManager.GetString("_tsg_3571", resourceCulture);

        public static string _tsg_3572
            => ResourceManager.GetString("_tsg_3572", resourceCulture);

        public static string _tsg_3573
            => ResourceManager.GetString("_tsg_3573", resourceCulture);

        public static string _tsg_3574
            => ResourceManager.GetString("_tsg_3574", resourceCulture);

        public static string _tsg_3575
            => ResourceManager.GetString("_tsg_3575", resourceCulture);

        public static string _tsg_3576
            => ResourceManager.GetString("_tsg_3576", resourceCulture);

        public static string _tsg_3577
            => ResourceManager.GetString("_tsg_3577", resourceCulture);

        public static string _tsg_3578
            => ResourceManager.GetString("_tsg_3578", resourceCulture);

        public static string _tsg_3579
            => ResourceManager.GetString("_tsg_3579", resourceCulture);

        public static string _tsg_358
            => ResourceManager.GetString("_tsg_358", resourceCulture);

        public static string _tsg_3580
            => ResourceManager.GetString("_tsg_3580", resourceCulture);

        public static string _tsg_3581
            => ResourceManager.GetString("_tsg_3581", resourceCulture);

        public static string _tsg_3582
            => ResourceManager.GetString("_tsg_3582", resourceCulture);

        public static string _tsg_3583
            => ResourceManager.GetString("_tsg_3583", resourceCulture);

        public static string _tsg_3584
            => ResourceManager.GetString("_tsg_3584", resourceCulture);

        public static string _tsg_3585
            => ResourceManager.GetString("_tsg_3585", resourceCulture);

        public static string _tsg_3586
            => ResourceManager.GetString("_tsg_3586", resourceCulture);

        public static string _tsg_3587
            => ResourceManager.GetString("_tsg_3587", resourceCulture);

        public static string _tsg_3588
            => ResourceManager.GetString("_tsg_3588", resourceCulture);

        public static string _tsg_3589
            => ResourceManager.GetString("_tsg_3589", resourceCulture);

        public static string _tsg_359
            => ResourceManager.GetString("_tsg_359", resourceCulture);

        public static string _tsg_3590
            => ResourceManager.GetString("_tsg_3590", resourceCulture);

        public static string _tsg_3591
            => ResourceManager.GetString("_tsg_3591", resourceCulture);

        public static string _tsg_3592
            => ResourceManager.GetString("_tsg_3592", resourceCulture);

        public static string _tsg_3593
            => ResourceManager.GetString("_tsg_3593", resourceCulture);

        public static string _tsg_3594
            => ResourceManager.GetString("_tsg_3594", resourceCulture);

        public static string _tsg_3595
            => ResourceManager.GetString("_tsg_3595", resourceCulture);

        public static string _tsg_3596
            => ResourceManager.GetString("_tsg_3596", resourceCulture);

        public static string _tsg_3597
            => ResourceManager.GetString("_tsg_3597", resourceCulture);

        public static string _tsg_3598
            => ResourceManager.GetString("_tsg_3598", resourceCulture);

        public static string _tsg_3599
            => ResourceManager.GetString("_tsg_3599", resourceCulture);

        public static string _tsg_36
            => ResourceManager.GetString("_tsg_36", resourceCulture);

        public static string _tsg_360
            => ResourceManager.GetString("_tsg_360", resourceCulture);

        public static string _tsg_3600
            => ResourceManager.GetString("_tsg_3600", resourceCulture);

        public static string _tsg_3601
            => ResourceManager.GetString("_tsg_3601", resourceCulture);

        public static string _tsg_3602
            => ResourceManager.GetString("_tsg_3602", resourceCulture);

        public static string _tsg_3603
            => ResourceManager.GetString("_tsg_3603", resourceCulture);

        public static string _tsg_3604
            => ResourceManager.GetString("_tsg_3604", resourceCulture);

        public static string _tsg_3605
            => ResourceManager.GetString("_tsg_3605", resourceCulture);

        public static string _tsg_3606
            => ResourceManager.GetString("_tsg_3606", resourceCulture);

        public static string _tsg_3607
            => ResourceManager.GetString("_tsg_3607", resourceCulture);

        public static string _tsg_3608
            => ResourceManager.GetString("_tsg_3608", resourceCulture);

        public static string _tsg_3609
            => ResourceManager.GetString("_tsg_3609", resourceCulture);

        public static string _tsg_361
            => ResourceManager.GetString("_tsg_361", resourceCulture);

        public static string _tsg_3610
            => ResourceManager.GetString("_tsg_3610", resourceCulture);

        public static string _tsg_3611
            => ResourceManager.GetString("_tsg_3611", resourceCulture);

        public static string _tsg_3612
            => ResourceManager.GetString("_tsg_3612", resourceCulture);

        public static string _tsg_3613
            => ResourceManager.GetString("_tsg_3613", resourceCulture);

        public static string _tsg_3614
            => ResourceManager.GetString("_tsg_3614", resourceCulture);

        public static string _tsg_3615
            => ResourceManager.GetString("_tsg_3615", resourceCulture);

        public static string _tsg_3616
            => ResourceManager.GetString("_tsg_3616", resourceCulture);

        public static string _tsg_3617
            => ResourceManager.GetString("_tsg_3617", resourceCulture);

        public static string _tsg_3618
            => ResourceManager.GetString("_tsg_3618", resourceCulture);

        public static string _tsg_3619
            => ResourceManager.GetString("_tsg_3619", resourceCulture);

        public static string _tsg_362
            => ResourceManager.GetString("_tsg_362", resourceCulture);

        public static string _tsg_3620
            => ResourceManager.GetString("_tsg_3620", resourceCulture);

        public static string _tsg_3621
            => ResourceManager.GetString("_tsg_3621", resourceCulture);

        public static string _tsg_3622
            => ResourceManager.GetString("_tsg_3622", resourceCulture);

        public static string _tsg_3623
            => ResourceManager.GetString("_tsg_3623", resourceCulture);

        public static string _tsg_3624
            => ResourceManager.GetString("_tsg_3624", resourceCulture);

        public static string _tsg_3625
            => ResourceManager.GetString("_tsg_3625", resourceCulture);

        public static string _tsg_3626
            => ResourceManager.GetString("_tsg_3626", resourceCulture);

        public static string _tsg_3627
            => ResourceManager.GetString("_tsg_3627", resourceCulture);

        public static string _tsg_3628
            => ResourceManager.GetString("_tsg_3628", resourceCulture);

        public static string _tsg_3629
            => ResourceManager.GetString("_tsg_3629", resourceCulture);

        public static string _tsg_363
            => ResourceManager.GetString("_tsg_363", resourceCulture);

        public static string _tsg_3630
            => ResourceManager.GetString("_tsg_3630", resourceCulture);

        public static string _tsg_3631
            => ResourceManager.GetString("_tsg_3631", resourceCulture);

        public static string _tsg_3632
            => ResourceManager.GetString("_tsg_3632", resourceCulture);

        public static string _tsg_3633
            => ResourceManager.GetString("_tsg_3633", resourceCulture);

        public static string _tsg_3634
            => ResourceManager.GetString("_tsg_3634", resourceCulture);

        public static string _tsg_3635
            => ResourceManager.GetString("_tsg_3635", resourceCulture);

        public static string _tsg_3636
            => ResourceManager.GetString("_tsg_3636", resourceCulture);

        public static string _tsg_3637
            => ResourceManager.GetString("_tsg_3637", resourceCulture);

        public static string _tsg_3638
            => ResourceManager.GetString("_tsg_3638", resourceCulture);

        public static string _tsg_3639
            => ResourceManager.GetString("_tsg_3639", resourceCulture);

        public static string _tsg_364
            => ResourceManager.GetString("_tsg_364", resourceCulture);

        public static string _tsg_3640
            => ResourceManager.GetString("_tsg_3640", resourceCulture);

        public static string _tsg_3641
            => ResourceManager.GetString("_tsg_3641", resourceCulture);

        public static string _tsg_3642
            => ResourceManager.GetString("_tsg_3642", resourceCulture);

        public static string _tsg_3643
            => ResourceManager.GetString("_tsg_3643", resourceCulture);

        public static string _tsg_3644
            => ResourceManager.GetString("_tsg_3644", resourceCulture);

        public static string _tsg_3645
            => ResourceManager.GetString("_tsg_3645", resourceCulture);

        public static string _tsg_3646
            => ResourceManager.GetString("_tsg_3646", resourceCulture);

        public static string _tsg_3647
            => ResourceManager.GetString("_tsg_3647", resourceCulture);

        public static string _tsg_3648
            => ResourceManager.GetString("_tsg_3648", resourceCulture);

        public static string _tsg_3649
            => ResourceManager.GetString("_tsg_3649", resourceCulture);

        public static string _tsg_365
            => ResourceManager.GetString("_tsg_365", resourceCulture);

        public static string _tsg_3650
            => ResourceManager.GetString("_tsg_3650", resourceCulture);

        public static string _tsg_3651
            => ResourceManager.GetString("_tsg_3651", resourceCulture);

        public static string _tsg_3652
            => ResourceManager.GetString("_tsg_3652", resourceCulture);

        public static string _tsg_3653
            => ResourceManager.GetString("_tsg_3653", resourceCulture);

        public static string _tsg_3654
            => ResourceManager.GetString("_tsg_3654", resourceCulture);

        public static string _tsg_3655
            => ResourceManager.GetString("_tsg_3655", resourceCulture);

        public static string _tsg_3656
            => ResourceManager.GetString("_tsg_3656", resourceCulture);

        public static string _tsg_3657
            => ResourceManager.GetString("_tsg_3657", resourceCulture);

        public static string _tsg_3658
            => ResourceManager.GetString("_tsg_3658", resourceCulture);

        public static string _tsg_3659
            => ResourceManager.GetString("_tsg_3659", resourceCulture);

        public static string _tsg_366
            => ResourceManager.GetString("_tsg_366", resourceCulture);

        public static string _tsg_3660
            => ResourceManager.GetString("_tsg_3660", resourceCulture);

        public static string _tsg_3661
            => ResourceManager.GetString("_tsg_3661", resourceCulture);

        public static string _tsg_3662
            => ResourceManager.GetString("_tsg_3662", resourceCulture);

        public static string _tsg_3663
            => ResourceManager.GetString("_tsg_3663", resourceCulture);

        public static string _tsg_3664
            => ResourceManager.GetString("_tsg_3664", resourceCulture);

        public static string _tsg_3665
            => ResourceManager.GetString("_tsg_3665", resourceCulture);

        public static string _tsg_3666
            => ResourceManager.GetString("_tsg_3666", resourceCulture);

        public static string _tsg_3667
            => ResourceManager.GetString("_tsg_3667", resourceCulture);

        public static string _tsg_3668
            => ResourceManager.GetString("_tsg_3668", resourceCulture);

        public static string _tsg_3669
            => ResourceManager.GetString("_tsg_3669", resourceCulture);

        public static string _tsg_367
            => ResourceManager.GetString("_tsg_367", resourceCulture);

        public static string _tsg_3670
            => ResourceManager.GetString("_tsg_3670", resourceCulture);

        public static string _tsg_3671
            => ResourceManager.GetString("_tsg_3671", resourceCulture);

        public static string _tsg_3672
            => ResourceManager.GetString("_tsg_3672", resourceCulture);

        public static string _tsg_3673
            => ResourceManager.GetString("_tsg_3673", resourceCulture);

        public static string _tsg_368
            => ResourceManager.GetString("_tsg_368", resourceCulture);

        public static string _tsg_369
            => ResourceManager.GetString("_tsg_369", resourceCulture);

        public static string _tsg_37
            => ResourceManager.GetString("_tsg_37", resourceCulture);

        public static string _tsg_370
            => ResourceManager.GetString("_tsg_370", resourceCulture);

        public static string _tsg_3701
            => ResourceManager.GetString("_tsg_3701", resourceCulture);

        public static string _tsg_3702
            => ResourceManager.GetString("_tsg_3702", resourceCulture);

        public static string _tsg_3703
            => ResourceManager.GetString("_tsg_3703", resourceCulture);

        public static string _tsg_3704
            => ResourceManager.GetString("_tsg_3704", resourceCulture);

        public static string _tsg_3705
            => ResourceManager.GetString("_tsg_3705", resourceCulture);

        public static string _tsg_3706
            => ResourceManager.GetString("_tsg_3706", resourceCulture);

        public static string _tsg_3707
            => ResourceManager.GetString("_tsg_3707", resourceCulture);

        public static string _tsg_3708
            => ResourceManager.GetString("_tsg_3708", resourceCulture);

        public static string _tsg_3709
            => ResourceManager.GetString("_tsg_3709", resourceCulture);

        public static string _tsg_371
            => ResourceManager.GetString("_tsg_371", resourceCulture);

        public static string _tsg_3710
            => ResourceManager.GetString("_tsg_3710", resourceCulture);

        public static string _tsg_3711
            => ResourceManager.GetString("_tsg_3711", resourceCulture);

        public static string _tsg_3712
            => ResourceManager.GetString("_tsg_3712", resourceCulture);

        public static string _tsg_3713
            => ResourceManager.GetString("_tsg_3713", resourceCulture);

        public static string _tsg_3714
            => ResourceManager.GetString("_tsg_3714", resourceCulture);

        public static string _tsg_3715
            => ResourceManager.GetString("_tsg_3715", resourceCulture);

        public static string _tsg_3716
            => ResourceManager.GetString("_tsg_3716", resourceCulture);

        public static string _tsg_3717
            => ResourceManager.GetString("_tsg_3717", resourceCulture);

        public static string _tsg_3718
            => ResourceManager.GetString("_tsg_3718", resourceCulture);

        public static string _tsg_3719
            => ResourceManager.GetString("_tsg_3719", resourceCulture);

        public static string _tsg_372
            => ResourceManager.GetString("_tsg_372", resourceCulture);

        public static string _tsg_3720
            => ResourceManager.GetString("_tsg_3720", resourceCulture);

        public static string _tsg_3721
            => ResourceManager.GetString("_tsg_3721", resourceCulture);

        public static string _tsg_3722
            => ResourceManager.GetString("_tsg_3722", resourceCulture);

        public static string _tsg_3723
            => ResourceManager.GetString("_tsg_3723", resourceCulture);

        public static string _tsg_3724
            => ResourceManager.GetString("_tsg_3724", resourceCulture);

        public static string _tsg_3725
            => ResourceManager.GetString("_tsg_3725", resourceCulture);

        public static string _tsg_3726
            => ResourceManager.GetString("_tsg_3726", resourceCulture);

        public static string _tsg_3727
            => ResourceManager.GetString("_tsg_3727", resourceCulture);

        public static string _tsg_3728
            => ResourceManager.GetString("_tsg_3728", resourceCulture);

        public static string _tsg_3729
            => ResourceManager.GetString("_tsg_3729", resourceCulture);

        public static string _tsg_373
            => ResourceManager.GetString("_tsg_373", resourceCulture);

        public static string _tsg_3730
            => ResourceManager.GetString("_tsg_3730", resourceCulture);

        public static string _tsg_3731
            => ResourceManager.GetString("_tsg_3731", resourceCulture);

        public static string _tsg_3732
            => ResourceManager.GetString("_tsg_3732", resourceCulture);

        public static string _tsg_3733
            => ResourceManager.GetString("_tsg_3733", resourceCulture);

        public static string _tsg_3734
            => ResourceManager.GetString("_tsg_3734", resourceCulture);

        public static string _tsg_3735
            => ResourceManager.GetString("_tsg_3735", resourceCulture);

        public static string _tsg_3736
            => ResourceManager.GetString("_tsg_3736", resourceCulture);

        public static string _tsg_3737
            => ResourceManager.GetString("_tsg_3737", resourceCulture);

        public static string _tsg_3738
            => ResourceManager.GetString("_tsg_3738", resourceCulture);

        public static string _tsg_3739
            => ResourceManager.GetString("_tsg_3739", resourceCulture);

        public static string _tsg_374
            => ResourceManager.GetString("_tsg_374", resourceCulture);

        public static string _tsg_3740
            => ResourceManager.GetString("_tsg_3740", resourceCulture);

        public static string _tsg_3741
            => ResourceManager.GetString("_tsg_3741", resourceCulture);

        public static string _tsg_3742
            => ResourceManager.GetString("_tsg_3742", resourceCulture);

        public static string _tsg_3743
            => ResourceManager.GetString("_tsg_3743", resourceCulture);

        public static string _tsg_3744
            => ResourceManager.GetString("_tsg_3744", resourceCulture);

        public static string _tsg_3745
            => ResourceManager.GetString("_tsg_3745", resourceCulture);

        public static string _tsg_3746
            => ResourceManager.GetString("_tsg_3746", resourceCulture);

        public static string _tsg_3747
            => ResourceManager.GetString("_tsg_3747", resourceCulture);

        public static string _tsg_3748
            => ResourceManager.GetString("_tsg_3748", resourceCulture);

        public static string _tsg_3749
            => ResourceManager.GetString("_tsg_3749", resourceCulture);

        public static string _tsg_375
            => ResourceManager.GetString("_tsg_375", resourceCulture);

        public static string _tsg_3750
            => ResourceManager.GetString("_tsg_3750", resourceCulture);

        public static string _tsg_3751
            => ResourceManager.GetString("_tsg_3751", resourceCulture);

        public static string _tsg_3752
            => ResourceManager.GetString("_tsg_3752", resourceCulture);

        public static string _tsg_3753
            => ResourceManager.GetString("_tsg_3753", resourceCulture);

        public static string _tsg_3754
            => ResourceManager.GetString("_tsg_3754", resourceCulture);
    }
}
