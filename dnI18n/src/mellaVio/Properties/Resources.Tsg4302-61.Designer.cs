namespace mellaVio.Properties {
    public partial class Resources {
        
        public static string _tsg_4302 {
            get {
                return ResourceManager.GetString("_tsg_4302", resourceCulture);
            }
        }
        
        public static string _tsg_4303 {
            get {
                return ResourceManager.GetString("_tsg_4303", resourceCulture);
            }
        }
        
        public static string _tsg_4304 {
            get {
                return ResourceManager.GetString("_tsg_4304", resourceCulture);
            }
        }

        public static string _tsg_4305 {
            get {
                return ResourceManager.GetString("_tsg_4305", resourceCulture);
            }
        }
        
        public static string _tsg_4306 {
            get {
                return ResourceManager.GetString("_tsg_4306", resourceCulture);
            }
        }
        
        public static string _tsg_4307 {
            get {
                return ResourceManager.GetString("_tsg_4307", resourceCulture);
            }
        }
        
        public static string _tsg_4308 {
            get {
                return ResourceManager.GetString("_tsg_4308", resourceCulture);
            }
        }
        
        public static string _tsg_4309 {
            get {
                return ResourceManager.GetString("_tsg_4309", resourceCulture);
            }
        }
        
        public static string _tsg_431 {
            get {
                return ResourceManager.GetString("_tsg_431", resourceCulture);
            }
        }
        
        public static string _tsg_4310 {
            get {
                return ResourceManager.GetString("_tsg_4310", resourceCulture);
            }
        }
        
        public static string _tsg_4311 {
            get {
                return ResourceManager.GetString("_tsg_4311", resourceCulture);
            }
        }
        
        public static string _tsg_4312 {
            get {
                return ResourceManager.GetString("_tsg_4312", resourceCulture);
            }
        }
        
        public static string _tsg_4313 {
            get {
                return ResourceManager.GetString("_tsg_4313", resourceCulture);
            }
        }
        
        public static string _tsg_4314 {
            get {
                return ResourceManager.GetString("_tsg_4314", resourceCulture);
            }
        }
        
        public static string _tsg_4315 {
            get {
                return ResourceManager.GetString("_tsg_4315", resourceCulture);
            }
        }
        
        public static string _tsg_4316 {
            get {
                return ResourceManager.GetString("_tsg_4316", resourceCulture);
            }
        }
        
        public static string _tsg_4317 {
            get {
                return ResourceManager.GetString("_tsg_4317", resourceCulture);
            }
        }
        
        public static string _tsg_4318 {
            get {
                return ResourceManager.GetString("_tsg_4318", resourceCulture);
            }
        }
        
        public static string _tsg_4319 {
            get {
                return ResourceManager.GetString("_tsg_4319", resourceCulture);
            }
        }
        
        public static string _tsg_432 {
            get {
                return ResourceManager.GetString("_tsg_432", resourceCulture);
            }
        }
        
        public static string _tsg_4320 {
            get {
                return ResourceManager.GetString("_tsg_4320", resourceCulture);
            }
        }
        
        public static string _tsg_4321 {
            get {
                return ResourceManager.GetString("_tsg_4321", resourceCulture);
            }
        }
        
        public static string _tsg_4322 {
            get {
                return ResourceManager.GetString("_tsg_4322", resourceCulture);
            }
        }
        
        public static string _tsg_4323 {
            get {
                return ResourceManager.GetString("_tsg_4323", resourceCulture);
            }
        }
        
        public static string _tsg_4324 {
            get {
                return ResourceManager.GetString("_tsg_4324", resourceCulture);
            }
        }
        
        public static string _tsg_4325 {
            get {
                return ResourceManager.GetString("_tsg_4325", resourceCulture);
            }
        }
        
        public static string _tsg_4326 {
            get {
                return ResourceManager.GetString("_tsg_4326", resourceCulture);
            }
        }
        
        public static string _tsg_4327 {
            get {
                return ResourceManager.GetString("_tsg_4327", resourceCulture);
            }
        }
        
        public static string _tsg_4328 {
            get {
                return ResourceManager.GetString("_tsg_4328", resourceCulture);
            }
        }
        
        public static string _tsg_4329 {
            get {
                return ResourceManager.GetString("_tsg_4329", resourceCulture);
            }
        }
        
        public static string _tsg_433 {
            get {
                return ResourceManager.GetString("_tsg_433", resourceCulture);
            }
        }
        
        public static string _tsg_4330 {
            get {
                return ResourceManager.GetString("_tsg_4330", resourceCulture);
            }
        }
        
        public static string _tsg_4331 {
            get {
                return ResourceManager.GetString("_tsg_4331", resourceCulture);
            }
        }
        
        public static string _tsg_4332 {
            get {
                return ResourceManager.GetString("_tsg_4332", resourceCulture);
            }
        }
        
        public static string _tsg_4333 {
            get {
                return ResourceManager.GetString("_tsg_4333", resourceCulture);
            }
        }
        
        public static string _tsg_4334 {
            get {
                return ResourceManager.GetString("_tsg_4334", resourceCulture);
            }
        }
        
        public static string _tsg_4335 {
            get {
                return ResourceManager.GetString("_tsg_4335", resourceCulture);
            }
        }
        
        public static string _tsg_4336 {
            get {
                return ResourceManager.GetString("_tsg_4336", resourceCulture);
            }
        }
        
        public static string _tsg_4337 {
            get {
                return ResourceManager.GetString("_tsg_4337", resourceCulture);
            }
        }
        
        public static string _tsg_4338 {
            get {
                return ResourceManager.GetString("_tsg_4338", resourceCulture);
            }
        }
        
        public static string _tsg_4339 {
            get {
                return ResourceManager.GetString("_tsg_4339", resourceCulture);
            }
        }
        
        public static string _tsg_434 {
            get {
                return ResourceManager.GetString("_tsg_434", resourceCulture);
            }
        }
        
        public static string _tsg_4340 {
            get {
                return ResourceManager.GetString("_tsg_4340", resourceCulture);
            }
        }
        
        public static string _tsg_4341 {
            get {
                return ResourceManager.GetString("_tsg_4341", resourceCulture);
            }
        }
        
        public static string _tsg_4342 {
            get {
                return ResourceManager.GetString("_tsg_4342", resourceCulture);
            }
        }
        
        public static string _tsg_4343 {
            get {
                return ResourceManager.GetString("_tsg_4343", resourceCulture);
            }
        }
        
        public static string _tsg_4344 {
            get {
                return ResourceManager.GetString("_tsg_4344", resourceCulture);
            }
        }
        
        public static string _tsg_4345 {
            get {
                return ResourceManager.GetString("_tsg_4345", resourceCulture);
            }
        }
        
        public static string _tsg_4346 {
            get {
                return ResourceManager.GetString("_tsg_4346", resourceCulture);
            }
        }
        
        public static string _tsg_4347 {
            get {
                return ResourceManager.GetString("_tsg_4347", resourceCulture);
            }
        }
        
        public static string _tsg_4348 {
            get {
                return ResourceManager.GetString("_tsg_4348", resourceCulture);
            }
        }
        
        public static string _tsg_4349 {
            get {
                return ResourceManager.GetString("_tsg_4349", resourceCulture);
            }
        }
        
        public static string _tsg_435 {
            get {
                return ResourceManager.GetString("_tsg_435", resourceCulture);
            }
        }
        
        public static string _tsg_4350 {
            get {
                return ResourceManager.GetString("_tsg_4350", resourceCulture);
            }
        }
        
        public static string _tsg_4351 {
            get {
                return ResourceManager.GetString("_tsg_4351", resourceCulture);
            }
        }
        
        public static string _tsg_4352 {
            get {
                return ResourceManager.GetString("_tsg_4352", resourceCulture);
            }
        }
        
        public static string _tsg_4353 {
            get {
                return ResourceManager.GetString("_tsg_4353", resourceCulture);
            }
        }
        
        public static string _tsg_4354 {
            get {
                return ResourceManager.GetString("_tsg_4354", resourceCulture);
            }
        }
        
        public static string _tsg_4355 {
            get {
                return ResourceManager.GetString("_tsg_4355", resourceCulture);
            }
        }
        
        public static string _tsg_4356 {
            get {
                return ResourceManager.GetString("_tsg_4356", resourceCulture);
            }
        }
        
        public static string _tsg_4357 {
            get {
                return ResourceManager.GetString("_tsg_4357", resourceCulture);
            }
        }
        
        public static string _tsg_436 {
            get {
                return ResourceManager.GetString("_tsg_436", resourceCulture);
            }
        }
        
        public static string _tsg_437 {
            get {
                return ResourceManager.GetString("_tsg_437", resourceCulture);
            }
        }
        
        public static string _tsg_438 {
            get {
                return ResourceManager.GetString("_tsg_438", resourceCulture);
            }
        }
        
        public static string _tsg_439 {
            get {
                return ResourceManager.GetString("_tsg_439", resourceCulture);
            }
        }
        
        public static string _tsg_44 {
            get {
                return ResourceManager.GetString("_tsg_44", resourceCulture);
            }
        }
        
        public static string _tsg_440 {
            get {
                return ResourceManager.GetString("_tsg_440", resourceCulture);
            }
        }
        
        public static string _tsg_441 {
            get {
                return ResourceManager.GetString("_tsg_441", resourceCulture);
            }
        }
        
        public static string _tsg_442 {
            get {
                return ResourceManager.GetString("_tsg_442", resourceCulture);
            }
        }
        
        public static string _tsg_443 {
            get {
                return ResourceManager.GetString("_tsg_443", resourceCulture);
            }
        }
        
        public static string _tsg_444 {
            get {
                return ResourceManager.GetString("_tsg_444", resourceCulture);
            }
        }
        
        public static string _tsg_445 {
            get {
                return ResourceManager.GetString("_tsg_445", resourceCulture);
            }
        }
        
        public static string _tsg_446 {
            get {
                return ResourceManager.GetString("_tsg_446", resourceCulture);
            }
        }
        
        public static string _tsg_447 {
            get {
                return ResourceManager.GetString("_tsg_447", resourceCulture);
            }
        }
        
        public static string _tsg_448 {
            get {
                return ResourceManager.GetString("_tsg_448", resourceCulture);
            }
        }
        
        public static string _tsg_449 {
            get {
                return ResourceManager.GetString("_tsg_449", resourceCulture);
            }
        }
        
        public static string _tsg_45 {
            get {
                return ResourceManager.GetString("_tsg_45", resourceCulture);
            }
        }
        
        public static string _tsg_450 {
            get {
                return ResourceManager.GetString("_tsg_450", resourceCulture);
            }
        }
        
        public static string _tsg_451 {
            get {
                return ResourceManager.GetString("_tsg_451", resourceCulture);
            }
        }
        
        public static string _tsg_452 {
            get {
                return ResourceManager.GetString("_tsg_452", resourceCulture);
            }
        }
        
        public static string _tsg_453 {
            get {
                return ResourceManager.GetString("_tsg_453", resourceCulture);
            }
        }
        
        public static string _tsg_454 {
            get {
                return ResourceManager.GetString("_tsg_454", resourceCulture);
            }
        }
        
        public static string _tsg_455 {
            get {
                return ResourceManager.GetString("_tsg_455", resourceCulture);
            }
        }
        
        public static string _tsg_456 {
            get {
                return ResourceManager.GetString("_tsg_456", resourceCulture);
            }
        }
        
        public static string _tsg_457 {
            get {
                return ResourceManager.GetString("_tsg_457", resourceCulture);
            }
        }
        
        public static string _tsg_458 {
            get {
                return ResourceManager.GetString("_tsg_458", resourceCulture);
            }
        }
        
        public static string _tsg_459 {
            get {
                return ResourceManager.GetString("_tsg_459", resourceCulture);
            }
        }
        
        public static string _tsg_46 {
            get {
                return ResourceManager.GetString("_tsg_46", resourceCulture);
            }
        }
        
        public static string _tsg_460 {
            get {
                return ResourceManager.GetString("_tsg_460", resourceCulture);
            }
        }
        
        public static string _tsg_461 {
            get {
                return ResourceManager.GetString("_tsg_461", resourceCulture);
            }
        }
        
        public static string _tsg_462 {
            get {
                return ResourceManager.GetString("_tsg_462", resourceCulture);
            }
        }
        
        public static string _tsg_463 {
            get {
                return ResourceManager.GetString("_tsg_463", resourceCulture);
            }
        }
        
        public static string _tsg_464 {
            get {
                return ResourceManager.GetString("_tsg_464", resourceCulture);
            }
        }
        
        public static string _tsg_465 {
            get {
                return ResourceManager.GetString("_tsg_465", resourceCulture);
            }
        }
        
        public static string _tsg_466 {
            get {
                return ResourceManager.GetString("_tsg_466", resourceCulture);
            }
        }
        
        public static string _tsg_467 {
            get {
                return ResourceManager.GetString("_tsg_467", resourceCulture);
            }
        }
        
        public static string _tsg_468 {
            get {
                return ResourceManager.GetString("_tsg_468", resourceCulture);
            }
        }
        
        public static string _tsg_469 {
            get {
                return ResourceManager.GetString("_tsg_469", resourceCulture);
            }
        }
        
        public static string _tsg_47 {
            get {
                return ResourceManager.GetString("_tsg_47", resourceCulture);
            }
        }
        
        public static string _tsg_470 {
            get {
                return ResourceManager.GetString("_tsg_470", resourceCulture);
            }
        }
        
        public static string _tsg_471 {
            get {
                return ResourceManager.GetString("_tsg_471", resourceCulture);
            }
        }
        
        public static string _tsg_472 {
            get {
                return ResourceManager.GetString("_tsg_472", resourceCulture);
            }
        }
        
        public static string _tsg_473 {
            get {
                return ResourceManager.GetString("_tsg_473", resourceCulture);
            }
        }
        
        public static string _tsg_474 {
            get {
                return ResourceManager.GetString("_tsg_474", resourceCulture);
            }
        }
        
        public static string _tsg_475 {
            get {
                return ResourceManager.GetString("_tsg_475", resourceCulture);
            }
        }
        
        public static string _tsg_476 {
            get {
                return ResourceManager.GetString("_tsg_476", resourceCulture);
            }
        }
        
        public static string _tsg_477 {
            get {
                return ResourceManager.GetString("_tsg_477", resourceCulture);
            }
        }
        
        public static string _tsg_478 {
            get {
                return ResourceManager.GetString("_tsg_478", resourceCulture);
            }
        }
        
        public static string _tsg_479 {
            get {
                return ResourceManager.GetString("_tsg_479", resourceCulture);
            }
        }
        
        public static string _tsg_48 {
            get {
                return ResourceManager.GetString("_tsg_48", resourceCulture);
            }
        }
        
        public static string _tsg_480 {
            get {
                return ResourceManager.GetString("_tsg_480", resourceCulture);
            }
        }
        
        public static string _tsg_481 {
            get {
                return ResourceManager.GetString("_tsg_481", resourceCulture);
            }
        }
        
        public static string _tsg_482 {
            get {
                return ResourceManager.GetString("_tsg_482", resourceCulture);
            }
        }
        
        public static string _tsg_483 {
            get {
                return ResourceManager.GetString("_tsg_483", resourceCulture);
            }
        }
        
        public static string _tsg_484 {
            get {
                return ResourceManager.GetString("_tsg_484", resourceCulture);
            }
        }
        
        public static string _tsg_485 {
            get {
                return ResourceManager.GetString("_tsg_485", resourceCulture);
            }
        }
        
        public static string _tsg_486 {
            get {
                return ResourceManager.GetString("_tsg_486", resourceCulture);
            }
        }
        
        public static string _tsg_487 {
            get {
                return ResourceManager.GetString("_tsg_487", resourceCulture);
            }
        }
        
        public static string _tsg_488 {
            get {
                return ResourceManager.GetString("_tsg_488", resourceCulture);
            }
        }
        
        public static string _tsg_489 {
            get {
                return ResourceManager.GetString("_tsg_489", resourceCulture);
            }
        }
        
        public static string _tsg_49 {
            get {
                return ResourceManager.GetString("_tsg_49", resourceCulture);
            }
        }
        
        public static string _tsg_490 {
            get {
                return ResourceManager.GetString("_tsg_490", resourceCulture);
            }
        }
        
        public static string _tsg_491 {
            get {
                return ResourceManager.GetString("_tsg_491", resourceCulture);
            }
        }
        
        public static string _tsg_492 {
            get {
                return ResourceManager.GetString("_tsg_492", resourceCulture);
            }
        }
        
        public static string _tsg_493 {
            get {
                return ResourceManager.GetString("_tsg_493", resourceCulture);
            }
        }
        
        public static string _tsg_494 {
            get {
                return ResourceManager.GetString("_tsg_494", resourceCulture);
            }
        }
        
        public static string _tsg_495 {
            get {
                return ResourceManager.GetString("_tsg_495", resourceCulture);
            }
        }
        
        public static string _tsg_496 {
            get {
                return ResourceManager.GetString("_tsg_496", resourceCulture);
            }
        }
        
        public static string _tsg_497 {
            get {
                return ResourceManager.GetString("_tsg_497", resourceCulture);
            }
        }
        
        public static string _tsg_498 {
            get {
                return ResourceManager.GetString("_tsg_498", resourceCulture);
            }
        }
        
        public static string _tsg_499 {
            get {
                return ResourceManager.GetString("_tsg_499", resourceCulture);
            }
        }
        
        public static string _tsg_5 {
            get {
                return ResourceManager.GetString("_tsg_5", resourceCulture);
            }
        }
        
        public static string _tsg_50 {
            get {
                return ResourceManager.GetString("_tsg_50", resourceCulture);
            }
        }
        
        public static string _tsg_500 {
            get {
                return ResourceManager.GetString("_tsg_500", resourceCulture);
            }
        }
        
        public static string _tsg_501 {
            get {
                return ResourceManager.GetString("_tsg_501", resourceCulture);
            }
        }
        
        public static string _tsg_502 {
            get {
                return ResourceManager.GetString("_tsg_502", resourceCulture);
            }
        }
        
        public static string _tsg_503 {
            get {
                return ResourceManager.GetString("_tsg_503", resourceCulture);
            }
        }
        
        public static string _tsg_504 {
            get {
                return ResourceManager.GetString("_tsg_504", resourceCulture);
            }
        }
        
        public static string _tsg_505 {
            get {
                return ResourceManager.GetString("_tsg_505", resourceCulture);
            }
        }
        
        public static string _tsg_506 {
            get {
                return ResourceManager.GetString("_tsg_506", resourceCulture);
            }
        }
        
        public static string _tsg_507 {
            get {
                return ResourceManager.GetString("_tsg_507", resourceCulture);
            }
        }
        
        public static string _tsg_508 {
            get {
                return ResourceManager.GetString("_tsg_508", resourceCulture);
            }
        }
        
        public static string _tsg_509 {
            get {
                return ResourceManager.GetString("_tsg_509", resourceCulture);
            }
        }
        
        public static string _tsg_51 {
            get {
                return ResourceManager.GetString("_tsg_51", resourceCulture);
            }
        }
        
        public static string _tsg_510 {
            get {
                return ResourceManager.GetString("_tsg_510", resourceCulture);
            }
        }
        
        public static string _tsg_511 {
            get {
                return ResourceManager.GetString("_tsg_511", resourceCulture);
            }
        }
        
        public static string _tsg_512 {
            get {
                return ResourceManager.GetString("_tsg_512", resourceCulture);
            }
        }
        
        public static string _tsg_513 {
            get {
                return ResourceManager.GetString("_tsg_513", resourceCulture);
            }
        }
        
        public static string _tsg_514 {
            get {
                return ResourceManager.GetString("_tsg_514", resourceCulture);
            }
        }
        
        public static string _tsg_515 {
            get {
                return ResourceManager.GetString("_tsg_515", resourceCulture);
            }
        }
        
        public static string _tsg_516 {
            get {
                return ResourceManager.GetString("_tsg_516", resourceCulture);
            }
        }
        
        public static string _tsg_517 {
            get {
                return ResourceManager.GetString("_tsg_517", resourceCulture);
            }
        }
        
        public static string _tsg_518 {
            get {
                return ResourceManager.GetString("_tsg_518", resourceCulture);
            }
        }
        
        public static string _tsg_519 {
            get {
                return ResourceManager.GetString("_tsg_519", resourceCulture);
            }
        }
        
        public static string _tsg_52 {
            get {
                return ResourceManager.GetString("_tsg_52", resourceCulture);
            }
        }
        
        public static string _tsg_520 {
            get {
                return ResourceManager.GetString("_tsg_520", resourceCulture);
            }
        }
        
        public static string _tsg_521 {
            get {
                return ResourceManager.GetString("_tsg_521", resourceCulture);
            }
        }
        
        public static string _tsg_522 {
            get {
                return ResourceManager.GetString("_tsg_522", resourceCulture);
            }
        }
        
        public static string _tsg_523 {
            get {
                return ResourceManager.GetString("_tsg_523", resourceCulture);
            }
        }
        
        public static string _tsg_524 {
            get {
                return ResourceManager.GetString("_tsg_524", resourceCulture);
            }
        }
        
        public static string _tsg_525 {
            get {
                return ResourceManager.GetString("_tsg_525", resourceCulture);
            }
        }
        
        public static string _tsg_526 {
            get {
                return ResourceManager.GetString("_tsg_526", resourceCulture);
            }
        }
        
        public static string _tsg_527 {
            get {
                return ResourceManager.GetString("_tsg_527", resourceCulture);
            }
        }
        
        public static string _tsg_528 {
            get {
                return ResourceManager.GetString("_tsg_528", resourceCulture);
            }
        }
        
        public static string _tsg_529 {
            get {
                return ResourceManager.GetString("_tsg_529", resourceCulture);
            }
        }
        
        public static string _tsg_53 {
            get {
                return ResourceManager.GetString("_tsg_53", resourceCulture);
            }
        }
        
        public static string _tsg_530 {
            get {
                return ResourceManager.GetString("_tsg_530", resourceCulture);
            }
        }
        
        public static string _tsg_531 {
            get {
                return ResourceManager.GetString("_tsg_531", resourceCulture);
            }
        }
        
        public static string _tsg_532 {
            get {
                return ResourceManager.GetString("_tsg_532", resourceCulture);
            }
        }
        
        public static string _tsg_533 {
            get {
                return ResourceManager.GetString("_tsg_533", resourceCulture);
            }
        }
        
        public static string _tsg_534 {
            get {
                return ResourceManager.GetString("_tsg_534", resourceCulture);
            }
        }
        
        public static string _tsg_535 {
            get {
                return ResourceManager.GetString("_tsg_535", resourceCulture);
            }
        }
        
        public static string _tsg_536 {
            get {
                return ResourceManager.GetString("_tsg_536", resourceCulture);
            }
        }
        
        public static string _tsg_537 {
            get {
                return ResourceManager.GetString("_tsg_537", resourceCulture);
            }
        }
        
        public static string _tsg_538 {
            get {
                return ResourceManager.GetString("_tsg_538", resourceCulture);
            }
        }
        
        public static string _tsg_539 {
            get {
                return ResourceManager.GetString("_tsg_539", resourceCulture);
            }
        }
        
        public static string _tsg_54 {
            get {
                return ResourceManager.GetString("_tsg_54", resourceCulture);
            }
        }
        
        public static string _tsg_540 {
            get {
                return ResourceManager.GetString("_tsg_540", resourceCulture);
            }
        }
        
        public static string _tsg_541 {
            get {
                return ResourceManager.GetString("_tsg_541", resourceCulture);
            }
        }
        
        public static string _tsg_542 {
            get {
                return ResourceManager.GetString("_tsg_542", resourceCulture);
            }
        }
        
        public static string _tsg_543 {
            get {
                return ResourceManager.GetString("_tsg_543", resourceCulture);
            }
        }
        
        public static string _tsg_544 {
            get {
                return ResourceManager.GetString("_tsg_544", resourceCulture);
            }
        }
        
        public static string _tsg_545 {
            get {
                return ResourceManager.GetString("_tsg_545", resourceCulture);
            }
        }
        
        public static string _tsg_546 {
            get {
                return ResourceManager.GetString("_tsg_546", resourceCulture);
            }
        }
        
        public static string _tsg_547 {
            get {
                return ResourceManager.GetString("_tsg_547", resourceCulture);
            }
        }
        
        public static string _tsg_548 {
            get {
                return ResourceManager.GetString("_tsg_548", resourceCulture);
            }
        }
        
        public static string _tsg_549 {
            get {
                return ResourceManager.GetString("_tsg_549", resourceCulture);
            }
        }
        
        public static string _tsg_55 {
            get {
                return ResourceManager.GetString("_tsg_55", resourceCulture);
            }
        }
        
        public static string _tsg_550 {
            get {
                return ResourceManager.GetString("_tsg_550", resourceCulture);
            }
        }
        
        public static string _tsg_551 {
            get {
                return ResourceManager.GetString("_tsg_551", resourceCulture);
            }
        }
        
        public static string _tsg_552 {
            get {
                return ResourceManager.GetString("_tsg_552", resourceCulture);
            }
        }
        
        public static string _tsg_553 {
            get {
                return ResourceManager.GetString("_tsg_553", resourceCulture);
            }
        }
        
        public static string _tsg_554 {
            get {
                return ResourceManager.GetString("_tsg_554", resourceCulture);
            }
        }
        
        public static string _tsg_555 {
            get {
                return ResourceManager.GetString("_tsg_555", resourceCulture);
            }
        }
        
        public static string _tsg_556 {
            get {
                return ResourceManager.GetString("_tsg_556", resourceCulture);
            }
        }
        
        public static string _tsg_557 {
            get {
                return ResourceManager.GetString("_tsg_557", resourceCulture);
            }
        }
        
        public static string _tsg_558 {
            get {
                return ResourceManager.GetString("_tsg_558", resourceCulture);
            }
        }
        
        public static string _tsg_559 {
            get {
                return ResourceManager.GetString("_tsg_559", resourceCulture);
            }
        }
        
        public static string _tsg_56 {
            get {
                return ResourceManager.GetString("_tsg_56", resourceCulture);
            }
        }
        
        public static string _tsg_560 {
            get {
                return ResourceManager.GetString("_tsg_560", resourceCulture);
            }
        }
        
        public static string _tsg_561 {
            get {
                return ResourceManager.GetString("_tsg_561", resourceCulture);
            }
        }
        
        public static string _tsg_562 {
            get {
                return ResourceManager.GetString("_tsg_562", resourceCulture);
            }
        }
        
        public static string _tsg_563 {
            get {
                return ResourceManager.GetString("_tsg_563", resourceCulture);
            }
        }
        
        public static string _tsg_564 {
            get {
                return ResourceManager.GetString("_tsg_564", resourceCulture);
            }
        }
        
        public static string _tsg_565 {
            get {
                return ResourceManager.GetString("_tsg_565", resourceCulture);
            }
        }
        
        public static string _tsg_566 {
            get {
                return ResourceManager.GetString("_tsg_566", resourceCulture);
            }
        }
        
        public static string _tsg_567 {
            get {
                return ResourceManager.GetString("_tsg_567", resourceCulture);
            }
        }
        
        public static string _tsg_568 {
            get {
                return ResourceManager.GetString("_tsg_568", resourceCulture);
            }
        }
        
        public static string _tsg_569 {
            get {
                return ResourceManager.GetString("_tsg_569", resourceCulture);
            }
        }
        
        public static string _tsg_57 {
            get {
                return ResourceManager.GetString("_tsg_57", resourceCulture);
            }
        }
        
        public static string _tsg_570 {
            get {
                return ResourceManager.GetString("_tsg_570", resourceCulture);
            }
        }
        
        public static string _tsg_571 {
            get {
                return ResourceManager.GetString("_tsg_571", resourceCulture);
            }
        }
        
        public static string _tsg_572 {
            get {
                return ResourceManager.GetString("_tsg_572", resourceCulture);
            }
        }
        
        public static string _tsg_573 {
            get {
                return ResourceManager.GetString("_tsg_573", resourceCulture);
            }
        }
        
        public static string _tsg_574 {
            get {
                return ResourceManager.GetString("_tsg_574", resourceCulture);
            }
        }
        
        public static string _tsg_575 {
            get {
                return ResourceManager.GetString("_tsg_575", resourceCulture);
            }
        }
        
        public static string _tsg_576 {
            get {
                return ResourceManager.GetString("_tsg_576", resourceCulture);
            }
        }
        
        public static string _tsg_577 {
            get {
                return ResourceManager.GetString("_tsg_577", resourceCulture);
            }
        }
        
        public static string _tsg_578 {
            get {
                return ResourceManager.GetString("_tsg_578", resourceCulture);
            }
        }
        
        public static string _tsg_579 {
            get {
                return ResourceManager.GetString("_tsg_579", resourceCulture);
            }
        }
        
        public static string _tsg_58 {
            get {
                return ResourceManager.GetString("_tsg_58", resourceCulture);
            }
        }
        
        public static string _tsg_580 {
            get {
                return ResourceManager.GetString("_tsg_580", resourceCulture);
            }
        }
        
        public static string _tsg_581 {
            get {
                return ResourceManager.GetString("_tsg_581", resourceCulture);
            }
        }
        
        public static string _tsg_582 {
            get {
                return ResourceManager.GetString("_tsg_582", resourceCulture);
            }
        }
        
        public static string _tsg_583 {
            get {
                return ResourceManager.GetString("_tsg_583", resourceCulture);
            }
        }
        
        public static string _tsg_584 {
            get {
                return ResourceManager.GetString("_tsg_584", resourceCulture);
            }
        }
        
        public static string _tsg_585 {
            get {
                return ResourceManager.GetString("_tsg_585", resourceCulture);
            }
        }
        
        public static string _tsg_586 {
            get {
                return ResourceManager.GetString("_tsg_586", resourceCulture);
            }
        }
        
        public static string _tsg_587 {
            get {
                return ResourceManager.GetString("_tsg_587", resourceCulture);
            }
        }
        
        public static string _tsg_588 {
            get {
                return ResourceManager.GetString("_tsg_588", resourceCulture);
            }
        }
        
        public static string _tsg_589 {
            get {
                return ResourceManager.GetString("_tsg_589", resourceCulture);
            }
        }
        
        public static string _tsg_59 {
            get {
                return ResourceManager.GetString("_tsg_59", resourceCulture);
            }
        }
        
        public static string _tsg_590 {
            get {
                return ResourceManager.GetString("_tsg_590", resourceCulture);
            }
        }
        
        public static string _tsg_591 {
            get {
                return ResourceManager.GetString("_tsg_591", resourceCulture);
            }
        }
        
        public static string _tsg_592 {
            get {
                return ResourceManager.GetString("_tsg_592", resourceCulture);
            }
        }
        
        public static string _tsg_593 {
            get {
                return ResourceManager.GetString("_tsg_593", resourceCulture);
            }
        }
        
        public static string _tsg_594 {
            get {
                return ResourceManager.GetString("_tsg_594", resourceCulture);
            }
        }
        
        public static string _tsg_595 {
            get {
                return ResourceManager.GetString("_tsg_595", resourceCulture);
            }
        }
        
        public static string _tsg_596 {
            get {
                return ResourceManager.GetString("_tsg_596", resourceCulture);
            }
        }
        
        public static string _tsg_597 {
            get {
                return ResourceManager.GetString("_tsg_597", resourceCulture);
            }
        }
        
        public static string _tsg_598 {
            get {
                return ResourceManager.GetString("_tsg_598", resourceCulture);
            }
        }
        
        public static string _tsg_599 {
            get {
                return ResourceManager.GetString("_tsg_599", resourceCulture);
            }
        }
        
        public static string _tsg_6 {
            get {
                return ResourceManager.GetString("_tsg_6", resourceCulture);
            }
        }
        
        public static string _tsg_60 {
            get {
                return ResourceManager.GetString("_tsg_60", resourceCulture);
            }
        }
        
        public static string _tsg_600 {
            get {
                return ResourceManager.GetString("_tsg_600", resourceCulture);
            }
        }
        
        public static string _tsg_601 {
            get {
                return ResourceManager.GetString("_tsg_601", resourceCulture);
            }
        }
        
        public static string _tsg_602 {
            get {
                return ResourceManager.GetString("_tsg_602", resourceCulture);
            }
        }
        
        public static string _tsg_603 {
            get {
                return ResourceManager.GetString("_tsg_603", resourceCulture);
            }
        }
        
        public static string _tsg_604 {
            get {
                return ResourceManager.GetString("_tsg_604", resourceCulture);
            }
        }
        
        public static string _tsg_605 {
            get {
                return ResourceManager.GetString("_tsg_605", resourceCulture);
            }
        }
        
        public static string _tsg_606 {
            get {
                return ResourceManager.GetString("_tsg_606", resourceCulture);
            }
        }
        
        public static string _tsg_607 {
            get {
                return ResourceManager.GetString("_tsg_607", resourceCulture);
            }
        }
        
        public static string _tsg_608 {
            get {
                return ResourceManager.GetString("_tsg_608", resourceCulture);
            }
        }
        
        public static string _tsg_609 {
            get {
                return ResourceManager.GetString("_tsg_609", resourceCulture);
            }
        }
        
        public static string _tsg_61 {
            get {
                return ResourceManager.GetString("_tsg_61", resourceCulture);
            }
        }
    }
}
