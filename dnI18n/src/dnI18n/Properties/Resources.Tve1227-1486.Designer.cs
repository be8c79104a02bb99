namespace dnI18n.Properties
{
    public partial class Resources
    {
        public static string _tve_1227
        {
            get
            {
                return ResourceManager.GetString("_tve_1227", resourceCulture);
            }
        }

        public static string _tve_1228
        {
            get
            {
                return ResourceManager.GetString("_tve_1228", resourceCulture);
            }
        }

        public static string _tve_1229
        {
            get
            {
                return ResourceManager.GetString("_tve_1229", resourceCulture);
            }
        }

        public static string _tve_123
        {
            get
            {
                return ResourceManager.GetString("_tve_123", resourceCulture);
            }
        }

        public static string _tve_1230
        {
            get
            {
                return ResourceManager.GetString("_tve_1230", resourceCulture);
            }
        }

        public static string _tve_1231
        {
            get
            {
                return ResourceManager.GetString("_tve_1231", resourceCulture);
            }
        }

        public static string _tve_1234
        {
            get
            {
                return ResourceManager.GetString("_tve_1234", resourceCulture);
            }
        }

        public static string _tve_1235
        {
            get
            {
                return ResourceManager.GetString("_tve_1235", resourceCulture);
            }
        }

        public static string _tve_1236
        {
            get
            {
                return ResourceManager.GetString("_tve_1236", resourceCulture);
            }
        }

        public static string _tve_1237
        {
            get
            {
                return ResourceManager.GetString("_tve_1237", resourceCulture);
            }
        }

        public static string _tve_1238
        {
            get
            {
                return ResourceManager.GetString("_tve_1238", resourceCulture);
            }
        }

        public static string _tve_1239
        {
            get
            {
                return ResourceManager.GetString("_tve_1239", resourceCulture);
            }
        }

        public static string _tve_124
        {
            get
            {
                return ResourceManager.GetString("_tve_124", resourceCulture);
            }
        }

        public static string _tve_1240
        {
            get
            {
                return ResourceManager.GetString("_tve_1240", resourceCulture);
            }
        }

        public static string _tve_1241
        {
            get
            {
                return ResourceManager.GetString("_tve_1241", resourceCulture);
            }
        }

        public static string _tve_1242
        {
            get
            {
                return ResourceManager.GetString("_tve_1242", resourceCulture);
            }
        }

        public static string _tve_1243
        {
            get
            {
                return ResourceManager.GetString("_tve_1243", resourceCulture);
            }
        }

        public static string _tve_1244
        {
            get
            {
                return ResourceManager.GetString("_tve_1244", resourceCulture);
            }
        }

        public static string _tve_1245
        {
            get
            {
                return ResourceManager.GetString("_tve_1245", resourceCulture);
            }
        }

        public static string _tve_1246
        {
            get
            {
                return ResourceManager.GetString("_tve_1246", resourceCulture);
            }
        }

        public static string _tve_1247
        {
            get
            {
                return ResourceManager.GetString("_tve_1247", resourceCulture);
            }
        }

        public static string _tve_1248
        {
            get
            {
                return ResourceManager.GetString("_tve_1248", resourceCulture);
            }
        }

        public static string _tve_1252
        {
            get
            {
                return ResourceManager.GetString("_tve_1252", resourceCulture);
            }
        }

        public static string _tve_1253
        {
            get
            {
                return ResourceManager.GetString("_tve_1253", resourceCulture);
            }
        }

        public static string _tve_1254
        {
            get
            {
                return ResourceManager.GetString("_tve_1254", resourceCulture);
            }
        }

        public static string _tve_1255
        {
            get
            {
                return ResourceManager.GetString("_tve_1255", resourceCulture);
            }
        }

        public static string _tve_1256
        {
            get
            {
                return ResourceManager.GetString("_tve_1256", resourceCulture);
            }
        }

        public static string _tve_1257
        {
            get
            {
                return ResourceManager.GetString("_tve_1257", resourceCulture);
            }
        }

        public static string _tve_1258
        {
            get
            {
                return ResourceManager.GetString("_tve_1258", resourceCulture);
            }
        }

        public static string _tve_1259
        {
            get
            {
                return ResourceManager.GetString("_tve_1259", resourceCulture);
            }
        }

        public static string _tve_126
        {
            get
            {
                return ResourceManager.GetString("_tve_126", resourceCulture);
            }
        }

        public static string _tve_1262
        {
            get
            {
                return ResourceManager.GetString("_tve_1262", resourceCulture);
            }
        }

        public static string _tve_1263
        {
            get
            {
                return ResourceManager.GetString("_tve_1263", resourceCulture);
            }
        }

        public static string _tve_1264
        {
            get
            {
                return ResourceManager.GetString("_tve_1264", resourceCulture);
            }
        }

        public static string _tve_1265
        {
            get
            {
                return ResourceManager.GetString("_tve_1265", resourceCulture);
            }
        }

        public static string _tve_1266
        {
            get
            {
                return ResourceManager.GetString("_tve_1266", resourceCulture);
            }
        }

        public static string _tve_1267
        {
            get
            {
                return ResourceManager.GetString("_tve_1267", resourceCulture);
            }
        }

        public static string _tve_1268
        {
            get
            {
                return ResourceManager.GetString("_tve_1268", resourceCulture);
            }
        }

        public static string _tve_1269
        {
            get
            {
                return ResourceManager.GetString("_tve_1269", resourceCulture);
            }
        }

        public static string _tve_127
        {
            get
            {
                return ResourceManager.GetString("_tve_127", resourceCulture);
            }
        }

        public static string _tve_1270
        {
            get
            {
                return ResourceManager.GetString("_tve_1270", resourceCulture);
            }
        }

        public static string _tve_1272
        {
            get
            {
                return ResourceManager.GetString("_tve_1272", resourceCulture);
            }
        }

        public static string _tve_1273
        {
            get
            {
                return ResourceManager.GetString("_tve_1273", resourceCulture);
            }
        }

        public static string _tve_1275
        {
            get
            {
                return ResourceManager.GetString("_tve_1275", resourceCulture);
            }
        }

        public static string _tve_1277
        {
            get
            {
                return ResourceManager.GetString("_tve_1277", resourceCulture);
            }
        }

        public static string _tve_1278
        {
            get
            {
                return ResourceManager.GetString("_tve_1278", resourceCulture);
            }
        }

        public static string _tve_1279
        {
            get
            {
                return ResourceManager.GetString("_tve_1279", resourceCulture);
            }
        }

        public static string _tve_128
        {
            get
            {
                return ResourceManager.GetString("_tve_128", resourceCulture);
            }
        }

        public static string _tve_1280
        {
            get
            {
                return ResourceManager.GetString("_tve_1280", resourceCulture);
            }
        }

        public static string _tve_1281
        {
            get
            {
                return ResourceManager.GetString("_tve_1281", resourceCulture);
            }
        }

        public static string _tve_1282
        {
            get
            {
                return ResourceManager.GetString("_tve_1282", resourceCulture);
            }
        }

        public static string _tve_1283
        {
            get
            {
                return ResourceManager.GetString("_tve_1283", resourceCulture);
            }
        }

        public static string _tve_1284
        {
            get
            {
                return ResourceManager.GetString("_tve_1284", resourceCulture);
            }
        }

        public static string _tve_1285
        {
            get
            {
                return ResourceManager.GetString("_tve_1285", resourceCulture);
            }
        }

        public static string _tve_1286
        {
            get
            {
                return ResourceManager.GetString("_tve_1286", resourceCulture);
            }
        }

        public static string _tve_1287
        {
            get
            {
                return ResourceManager.GetString("_tve_1287", resourceCulture);
            }
        }

        public static string _tve_1288
        {
            get
            {
                return ResourceManager.GetString("_tve_1288", resourceCulture);
            }
        }

        public static string _tve_1289
        {
            get
            {
                return ResourceManager.GetString("_tve_1289", resourceCulture);
            }
        }

        public static string _tve_129
        {
            get
            {
                return ResourceManager.GetString("_tve_129", resourceCulture);
            }
        }

        public static string _tve_1290
        {
            get
            {
                return ResourceManager.GetString("_tve_1290", resourceCulture);
            }
        }

        public static string _tve_1291
        {
            get
            {
                return ResourceManager.GetString("_tve_1291", resourceCulture);
            }
        }

        public static string _tve_1292
        {
            get
            {
                return ResourceManager.GetString("_tve_1292", resourceCulture);
            }
        }

        public static string _tve_1293
        {
            get
            {
                return ResourceManager.GetString("_tve_1293", resourceCulture);
            }
        }

        public static string _tve_1294
        {
            get
            {
                return ResourceManager.GetString("_tve_1294", resourceCulture);
            }
        }

        public static string _tve_1295
        {
            get
            {
                return ResourceManager.GetString("_tve_1295", resourceCulture);
            }
        }

        public static string _tve_1296
        {
            get
            {
                return ResourceManager.GetString("_tve_1296", resourceCulture);
            }
        }

        public static string _tve_1297
        {
            get
            {
                return ResourceManager.GetString("_tve_1297", resourceCulture);
            }
        }

        public static string _tve_1299
        {
            get
            {
                return ResourceManager.GetString("_tve_1299", resourceCulture);
            }
        }

        public static string _tve_13
        {
            get
            {
                return ResourceManager.GetString("_tve_13", resourceCulture);
            }
        }

        public static string _tve_130
        {
            get
            {
                return ResourceManager.GetString("_tve_130", resourceCulture);
            }
        }

        public static string _tve_1300
        {
            get
            {
                return ResourceManager.GetString("_tve_1300", resourceCulture);
            }
        }

        public static string _tve_1301
        {
            get
            {
                return ResourceManager.GetString("_tve_1301", resourceCulture);
            }
        }

        public static string _tve_1302
        {
            get
            {
                return ResourceManager.GetString("_tve_1302", resourceCulture);
            }
        }

        public static string _tve_1303
        {
            get
            {
                return ResourceManager.GetString("_tve_1303", resourceCulture);
            }
        }

        public static string _tve_1304
        {
            get
            {
                return ResourceManager.GetString("_tve_1304", resourceCulture);
            }
        }

        public static string _tve_1305
        {
            get
            {
                return ResourceManager.GetString("_tve_1305", resourceCulture);
            }
        }

        public static string _tve_1306
        {
            get
            {
                return ResourceManager.GetString("_tve_1306", resourceCulture);
            }
        }

        public static string _tve_1307
        {
            get
            {
                return ResourceManager.GetString("_tve_1307", resourceCulture);
            }
        }

        public static string _tve_1308
        {
            get
            {
                return ResourceManager.GetString("_tve_1308", resourceCulture);
            }
        }

        public static string _tve_1309
        {
            get
            {
                return ResourceManager.GetString("_tve_1309", resourceCulture);
            }
        }

        public static string _tve_131
        {
            get
            {
                return ResourceManager.GetString("_tve_131", resourceCulture);
            }
        }

        public static string _tve_1310
        {
            get
            {
                return ResourceManager.GetString("_tve_1310", resourceCulture);
            }
        }

        public static string _tve_1311
        {
            get
            {
                return ResourceManager.GetString("_tve_1311", resourceCulture);
            }
        }

        public static string _tve_1312
        {
            get
            {
                return ResourceManager.GetString("_tve_1312", resourceCulture);
            }
        }

        public static string _tve_1313
        {
            get
            {
                return ResourceManager.GetString("_tve_1313", resourceCulture);
            }
        }

        public static string _tve_1314
        {
            get
            {
                return ResourceManager.GetString("_tve_1314", resourceCulture);
            }
        }

        public static string _tve_1315
        {
            get
            {
                return ResourceManager.GetString("_tve_1315", resourceCulture);
            }
        }

        public static string _tve_1316
        {
            get
            {
                return ResourceManager.GetString("_tve_1316", resourceCulture);
            }
        }

        public static string _tve_1317
        {
            get
            {
                return ResourceManager.GetString("_tve_1317", resourceCulture);
            }
        }

        public static string _tve_1318
        {
            get
            {
                return ResourceManager.GetString("_tve_1318", resourceCulture);
            }
        }

        public static string _tve_1319
        {
            get
            {
                return ResourceManager.GetString("_tve_1319", resourceCulture);
            }
        }

        public static string _tve_132
        {
            get
            {
                return ResourceManager.GetString("_tve_132", resourceCulture);
            }
        }

        public static string _tve_1320
        {
            get
            {
                return ResourceManager.GetString("_tve_1320", resourceCulture);
            }
        }

        public static string _tve_1321
        {
            get
            {
                return ResourceManager.GetString("_tve_1321", resourceCulture);
            }
        }

        public static string _tve_1322
        {
            get
            {
                return ResourceManager.GetString("_tve_1322", resourceCulture);
            }
        }

        public static string _tve_1323
        {
            get
            {
                return ResourceManager.GetString("_tve_1323", resourceCulture);
            }
        }

        public static string _tve_1324
        {
            get
            {
                return ResourceManager.GetString("_tve_1324", resourceCulture);
            }
        }

        public static string _tve_1325
        {
            get
            {
                return ResourceManager.GetString("_tve_1325", resourceCulture);
            }
        }

        public static string _tve_1326
        {
            get
            {
                return ResourceManager.GetString("_tve_1326", resourceCulture);
            }
        }

        public static string _tve_1327
        {
            get
            {
                return ResourceManager.GetString("_tve_1327", resourceCulture);
            }
        }

        public static string _tve_1328
        {
            get
            {
                return ResourceManager.GetString("_tve_1328", resourceCulture);
            }
        }

        public static string _tve_1329
        {
            get
            {
                return ResourceManager.GetString("_tve_1329", resourceCulture);
            }
        }

        public static string _tve_133
        {
            get
            {
                return ResourceManager.GetString("_tve_133", resourceCulture);
            }
        }

        public static string _tve_1330
        {
            get
            {
                return ResourceManager.GetString("_tve_1330", resourceCulture);
            }
        }

        public static string _tve_1331
        {
            get
            {
                return ResourceManager.GetString("_tve_1331", resourceCulture);
            }
        }

        public static string _tve_1332
        {
            get
            {
                return ResourceManager.GetString("_tve_1332", resourceCulture);
            }
        }

        public static string _tve_1333
        {
            get
            {
                return ResourceManager.GetString("_tve_1333", resourceCulture);
            }
        }

        public static string _tve_1334
        {
            get
            {
                return ResourceManager.GetString("_tve_1334", resourceCulture);
            }
        }

        public static string _tve_1335
        {
            get
            {
                return ResourceManager.GetString("_tve_1335", resourceCulture);
            }
        }

        public static string _tve_1336
        {
            get
            {
                return ResourceManager.GetString("_tve_1336", resourceCulture);
            }
        }

        public static string _tve_1337
        {
            get
            {
                return ResourceManager.GetString("_tve_1337", resourceCulture);
            }
        }

        public static string _tve_1338
        {
            get
            {
                return ResourceManager.GetString("_tve_1338", resourceCulture);
            }
        }

        public static string _tve_134
        {
            get
            {
                return ResourceManager.GetString("_tve_134", resourceCulture);
            }
        }

        public static string _tve_1340
        {
            get
            {
                return ResourceManager.GetString("_tve_1340", resourceCulture);
            }
        }

        public static string _tve_1341
        {
            get
            {
                return ResourceManager.GetString("_tve_1341", resourceCulture);
            }
        }

        public static string _tve_1342
        {
            get
            {
                return ResourceManager.GetString("_tve_1342", resourceCulture);
            }
        }

        public static string _tve_1343
        {
            get
            {
                return ResourceManager.GetString("_tve_1343", resourceCulture);
            }
        }

        public static string _tve_1344
        {
            get
            {
                return ResourceManager.GetString("_tve_1344", resourceCulture);
            }
        }

        public static string _tve_1345
        {
            get
            {
                return ResourceManager.GetString("_tve_1345", resourceCulture);
            }
        }

        public static string _tve_1346
        {
            get
            {
                return ResourceManager.GetString("_tve_1346", resourceCulture);
            }
        }

        public static string _tve_1347
        {
            get
            {
                return ResourceManager.GetString("_tve_1347", resourceCulture);
            }
        }

        public static string _tve_1348
        {
            get
            {
                return ResourceManager.GetString("_tve_1348", resourceCulture);
            }
        }

        public static string _tve_1349
        {
            get
            {
                return ResourceManager.GetString("_tve_1349", resourceCulture);
            }
        }

        public static string _tve_135
        {
            get
            {
                return ResourceManager.GetString("_tve_135", resourceCulture);
            }
        }

        public static string _tve_1350
        {
            get
            {
                return ResourceManager.GetString("_tve_1350", resourceCulture);
            }
        }

        public static string _tve_1351
        {
            get
            {
                return ResourceManager.GetString("_tve_1351", resourceCulture);
            }
        }

        public static string _tve_1352
        {
            get
            {
                return ResourceManager.GetString("_tve_1352", resourceCulture);
            }
        }

        public static string _tve_1353
        {
            get
            {
                return ResourceManager.GetString("_tve_1353", resourceCulture);
            }
        }

        public static string _tve_1354
        {
            get
            {
                return ResourceManager.GetString("_tve_1354", resourceCulture);
            }
        }

        public static string _tve_1355
        {
            get
            {
                return ResourceManager.GetString("_tve_1355", resourceCulture);
            }
        }

        public static string _tve_1356
        {
            get
            {
                return ResourceManager.GetString("_tve_1356", resourceCulture);
            }
        }

        public static string _tve_1357
        {
            get
            {
                return ResourceManager.GetString("_tve_1357", resourceCulture);
            }
        }

        public static string _tve_1358
        {
            get
            {
                return ResourceManager.GetString("_tve_1358", resourceCulture);
            }
        }

        public static string _tve_1359
        {
            get
            {
                return ResourceManager.GetString("_tve_1359", resourceCulture);
            }
        }

        public static string _tve_136
        {
            get
            {
                return ResourceManager.GetString("_tve_136", resourceCulture);
            }
        }

        public static string _tve_1360
        {
            get
            {
                return ResourceManager.GetString("_tve_1360", resourceCulture);
            }
        }

        public static string _tve_1361
        {
            get
            {
                return ResourceManager.GetString("_tve_1361", resourceCulture);
            }
        }

        public static string _tve_1362
        {
            get
            {
                return ResourceManager.GetString("_tve_1362", resourceCulture);
            }
        }

        public static string _tve_1363
        {
            get
            {
                return ResourceManager.GetString("_tve_1363", resourceCulture);
            }
        }

        public static string _tve_1364
        {
            get
            {
                return ResourceManager.GetString("_tve_1364", resourceCulture);
            }
        }

        public static string _tve_1365
        {
            get
            {
                return ResourceManager.GetString("_tve_1365", resourceCulture);
            }
        }

        public static string _tve_137
        {
            get
            {
                return ResourceManager.GetString("_tve_137", resourceCulture);
            }
        }

        public static string _tve_1370
        {
            get
            {
                return ResourceManager.GetString("_tve_1370", resourceCulture);
            }
        }

        public static string _tve_1371
        {
            get
            {
                return ResourceManager.GetString("_tve_1371", resourceCulture);
            }
        }

        public static string _tve_1372
        {
            get
            {
                return ResourceManager.GetString("_tve_1372", resourceCulture);
            }
        }

        public static string _tve_1373
        {
            get
            {
                return ResourceManager.GetString("_tve_1373", resourceCulture);
            }
        }

        public static string _tve_1374
        {
            get
            {
                return ResourceManager.GetString("_tve_1374", resourceCulture);
            }
        }

        public static string _tve_1375
        {
            get
            {
                return ResourceManager.GetString("_tve_1375", resourceCulture);
            }
        }

        public static string _tve_1376
        {
            get
            {
                return ResourceManager.GetString("_tve_1376", resourceCulture);
            }
        }

        public static string _tve_1377
        {
            get
            {
                return ResourceManager.GetString("_tve_1377", resourceCulture);
            }
        }

        public static string _tve_1378
        {
            get
            {
                return ResourceManager.GetString("_tve_1378", resourceCulture);
            }
        }

        public static string _tve_1379
        {
            get
            {
                return ResourceManager.GetString("_tve_1379", resourceCulture);
            }
        }

        public static string _tve_138
        {
            get
            {
                return ResourceManager.GetString("_tve_138", resourceCulture);
            }
        }

        public static string _tve_1380
        {
            get
            {
                return ResourceManager.GetString("_tve_1380", resourceCulture);
            }
        }

        public static string _tve_1381
        {
            get
            {
                return ResourceManager.GetString("_tve_1381", resourceCulture);
            }
        }

        public static string _tve_1382
        {
            get
            {
                return ResourceManager.GetString("_tve_1382", resourceCulture);
            }
        }

        public static string _tve_1383
        {
            get
            {
                return ResourceManager.GetString("_tve_1383", resourceCulture);
            }
        }

        public static string _tve_1384
        {
            get
            {
                return ResourceManager.GetString("_tve_1384", resourceCulture);
            }
        }

        public static string _tve_1385
        {
            get
            {
                return ResourceManager.GetString("_tve_1385", resourceCulture);
            }
        }

        public static string _tve_1386
        {
            get
            {
                return ResourceManager.GetString("_tve_1386", resourceCulture);
            }
        }

        public static string _tve_1387
        {
            get
            {
                return ResourceManager.GetString("_tve_1387", resourceCulture);
            }
        }

        public static string _tve_1388
        {
            get
            {
                return ResourceManager.GetString("_tve_1388", resourceCulture);
            }
        }

        public static string _tve_1389
        {
            get
            {
                return ResourceManager.GetString("_tve_1389", resourceCulture);
            }
        }

        public static string _tve_139
        {
            get
            {
                return ResourceManager.GetString("_tve_139", resourceCulture);
            }
        }

        public static string _tve_1390
        {
            get
            {
                return ResourceManager.GetString("_tve_1390", resourceCulture);
            }
        }

        public static string _tve_1391
        {
            get
            {
                return ResourceManager.GetString("_tve_1391", resourceCulture);
            }
        }

        public static string _tve_1392
        {
            get
            {
                return ResourceManager.GetString("_tve_1392", resourceCulture);
            }
        }

        public static string _tve_1393
        {
            get
            {
                return ResourceManager.GetString("_tve_1393", resourceCulture);
            }
        }

        public static string _tve_1394
        {
            get
            {
                return ResourceManager.GetString("_tve_1394", resourceCulture);
            }
        }

        public static string _tve_1395
        {
            get
            {
                return ResourceManager.GetString("_tve_1395", resourceCulture);
            }
        }

        public static string _tve_1396
        {
            get
            {
                return ResourceManager.GetString("_tve_1396", resourceCulture);
            }
        }

        public static string _tve_1397
        {
            get
            {
                return ResourceManager.GetString("_tve_1397", resourceCulture);
            }
        }

        public static string _tve_1398
        {
            get
            {
                return ResourceManager.GetString("_tve_1398", resourceCulture);
            }
        }

        public static string _tve_1399
        {
            get
            {
                return ResourceManager.GetString("_tve_1399", resourceCulture);
            }
        }

        public static string _tve_14
        {
            get
            {
                return ResourceManager.GetString("_tve_14", resourceCulture);
            }
        }

        public static string _tve_140
        {
            get
            {
                return ResourceManager.GetString("_tve_140", resourceCulture);
            }
        }

        public static string _tve_1400
        {
            get
            {
                return ResourceManager.GetString("_tve_1400", resourceCulture);
            }
        }

        public static string _tve_1401
        {
            get
            {
                return ResourceManager.GetString("_tve_1401", resourceCulture);
            }
        }

        public static string _tve_1402
        {
            get
            {
                return ResourceManager.GetString("_tve_1402", resourceCulture);
            }
        }

        public static string _tve_1403
        {
            get
            {
                return ResourceManager.GetString("_tve_1403", resourceCulture);
            }
        }

        public static string _tve_1404
        {
            get
            {
                return ResourceManager.GetString("_tve_1404", resourceCulture);
            }
        }

        public static string _tve_1405
        {
            get
            {
                return ResourceManager.GetString("_tve_1405", resourceCulture);
            }
        }

        public static string _tve_1406
        {
            get
            {
                return ResourceManager.GetString("_tve_1406", resourceCulture);
            }
        }

        public static string _tve_1407
        {
            get
            {
                return ResourceManager.GetString("_tve_1407", resourceCulture);
            }
        }

        public static string _tve_1408
        {
            get
            {
                return ResourceManager.GetString("_tve_1408", resourceCulture);
            }
        }

        public static string _tve_1409
        {
            get
            {
                return ResourceManager.GetString("_tve_1409", resourceCulture);
            }
        }

        public static string _tve_141
        {
            get
            {
                return ResourceManager.GetString("_tve_141", resourceCulture);
            }
        }

        public static string _tve_1410
        {
            get
            {
                return ResourceManager.GetString("_tve_1410", resourceCulture);
            }
        }

        public static string _tve_1411
        {
            get
            {
                return ResourceManager.GetString("_tve_1411", resourceCulture);
            }
        }

        public static string _tve_1412
        {
            get
            {
                return ResourceManager.GetString("_tve_1412", resourceCulture);
            }
        }

        public static string _tve_1413
        {
            get
            {
                return ResourceManager.GetString("_tve_1413", resourceCulture);
            }
        }

        public static string _tve_1414
        {
            get
            {
                return ResourceManager.GetString("_tve_1414", resourceCulture);
            }
        }

        public static string _tve_1415
        {
            get
            {
                return ResourceManager.GetString("_tve_1415", resourceCulture);
            }
        }

        public static string _tve_1416
        {
            get
            {
                return ResourceManager.GetString("_tve_1416", resourceCulture);
            }
        }

        public static string _tve_1417
        {
            get
            {
                return ResourceManager.GetString("_tve_1417", resourceCulture);
            }
        }

        public static string _tve_1418
        {
            get
            {
                return ResourceManager.GetString("_tve_1418", resourceCulture);
            }
        }

        public static string _tve_1419
        {
            get
            {
                return ResourceManager.GetString("_tve_1419", resourceCulture);
            }
        }

        public static string _tve_142
        {
            get
            {
                return ResourceManager.GetString("_tve_142", resourceCulture);
            }
        }

        public static string _tve_1420
        {
            get
            {
                return ResourceManager.GetString("_tve_1420", resourceCulture);
            }
        }

        public static string _tve_1421
        {
            get
            {
                return ResourceManager.GetString("_tve_1421", resourceCulture);
            }
        }

        public static string _tve_1422
        {
            get
            {
                return ResourceManager.GetString("_tve_1422", resourceCulture);
            }
        }

        public static string _tve_1423
        {
            get
            {
                return ResourceManager.GetString("_tve_1423", resourceCulture);
            }
        }

        public static string _tve_1424
        {
            get
            {
                return ResourceManager.GetString("_tve_1424", resourceCulture);
            }
        }

        public static string _tve_1425
        {
            get
            {
                return ResourceManager.GetString("_tve_1425", resourceCulture);
            }
        }

        public static string _tve_1426
        {
            get
            {
                return ResourceManager.GetString("_tve_1426", resourceCulture);
            }
        }

        public static string _tve_1427
        {
            get
            {
                return ResourceManager.GetString("_tve_1427", resourceCulture);
            }
        }

        public static string _tve_1428
        {
            get
            {
                return ResourceManager.GetString("_tve_1428", resourceCulture);
            }
        }

        public static string _tve_1429
        {
            get
            {
                return ResourceManager.GetString("_tve_1429", resourceCulture);
            }
        }

        public static string _tve_143
        {
            get
            {
                return ResourceManager.GetString("_tve_143", resourceCulture);
            }
        }

        public static string _tve_1430
        {
            get
            {
                return ResourceManager.GetString("_tve_1430", resourceCulture);
            }
        }

        public static string _tve_1431
        {
            get
            {
                return ResourceManager.GetString("_tve_1431", resourceCulture);
            }
        }

        public static string _tve_1432
        {
            get
            {
                return ResourceManager.GetString("_tve_1432", resourceCulture);
            }
        }

        public static string _tve_1433
        {
            get
            {
                return ResourceManager.GetString("_tve_1433", resourceCulture);
            }
        }

        public static string _tve_1434
        {
            get
            {
                return ResourceManager.GetString("_tve_1434", resourceCulture);
            }
        }

        public static string _tve_1439
        {
            get
            {
                return ResourceManager.GetString("_tve_1439", resourceCulture);
            }
        }

        public static string _tve_144
        {
            get
            {
                return ResourceManager.GetString("_tve_144", resourceCulture);
            }
        }

        public static string _tve_1440
        {
            get
            {
                return ResourceManager.GetString("_tve_1440", resourceCulture);
            }
        }

        public static string _tve_1441
        {
            get
            {
                return ResourceManager.GetString("_tve_1441", resourceCulture);
            }
        }

        public static string _tve_1442
        {
            get
            {
                return ResourceManager.GetString("_tve_1442", resourceCulture);
            }
        }

        public static string _tve_1443
        {
            get
            {
                return ResourceManager.GetString("_tve_1443", resourceCulture);
            }
        }

        public static string _tve_1444
        {
            get
            {
                return ResourceManager.GetString("_tve_1444", resourceCulture);
            }
        }

        public static string _tve_1445
        {
            get
            {
                return ResourceManager.GetString("_tve_1445", resourceCulture);
            }
        }

        public static string _tve_1446
        {
            get
            {
                return ResourceManager.GetString("_tve_1446", resourceCulture);
            }
        }

        public static string _tve_1447
        {
            get
            {
                return ResourceManager.GetString("_tve_1447", resourceCulture);
            }
        }

        public static string _tve_1448
        {
            get
            {
                return ResourceManager.GetString("_tve_1448", resourceCulture);
            }
        }

        public static string _tve_1449
        {
            get
            {
                return ResourceManager.GetString("_tve_1449", resourceCulture);
            }
        }

        public static string _tve_145
        {
            get
            {
                return ResourceManager.GetString("_tve_145", resourceCulture);
            }
        }

        public static string _tve_1450
        {
            get
            {
                return ResourceManager.GetString("_tve_1450", resourceCulture);
            }
        }

        public static string _tve_1453
        {
            get
            {
                return ResourceManager.GetString("_tve_1453", resourceCulture);
            }
        }

        public static string _tve_1454
        {
            get
            {
                return ResourceManager.GetString("_tve_1454", resourceCulture);
            }
        }

        public static string _tve_1455
        {
            get
            {
                return ResourceManager.GetString("_tve_1455", resourceCulture);
            }
        }

        public static string _tve_1457
        {
            get
            {
                return ResourceManager.GetString("_tve_1457", resourceCulture);
            }
        }

        public static string _tve_146
        {
            get
            {
                return ResourceManager.GetString("_tve_146", resourceCulture);
            }
        }

        public static string _tve_1461
        {
            get
            {
                return ResourceManager.GetString("_tve_1461", resourceCulture);
            }
        }

        public static string _tve_1464
        {
            get
            {
                return ResourceManager.GetString("_tve_1464", resourceCulture);
            }
        }

        public static string _tve_1465
        {
            get
            {
                return ResourceManager.GetString("_tve_1465", resourceCulture);
            }
        }

        public static string _tve_1466
        {
            get
            {
                return ResourceManager.GetString("_tve_1466", resourceCulture);
            }
        }

        public static string _tve_1467
        {
            get
            {
                return ResourceManager.GetString("_tve_1467", resourceCulture);
            }
        }

        public static string _tve_1468
        {
            get
            {
                return ResourceManager.GetString("_tve_1468", resourceCulture);
            }
        }

        public static string _tve_1469
        {
            get
            {
                return ResourceManager.GetString("_tve_1469", resourceCulture);
            }
        }

        public static string _tve_147
        {
            get
            {
                return ResourceManager.GetString("_tve_147", resourceCulture);
            }
        }

        public static string _tve_1470
        {
            get
            {
                return ResourceManager.GetString("_tve_1470", resourceCulture);
            }
        }

        public static string _tve_1471
        {
            get
            {
                return ResourceManager.GetString("_tve_1471", resourceCulture);
            }
        }

        public static string _tve_1472
        {
            get
            {
                return ResourceManager.GetString("_tve_1472", resourceCulture);
            }
        }

        public static string _tve_1473
        {
            get
            {
                return ResourceManager.GetString("_tve_1473", resourceCulture);
            }
        }

        public static string _tve_1474
        {
            get
            {
                return ResourceManager.GetString("_tve_1474", resourceCulture);
            }
        }

        public static string _tve_1475
        {
            get
            {
                return ResourceManager.GetString("_tve_1475", resourceCulture);
            }
        }

        public static string _tve_1476
        {
            get
            {
                return ResourceManager.GetString("_tve_1476", resourceCulture);
            }
        }

        public static string _tve_1477
        {
            get
            {
                return ResourceManager.GetString("_tve_1477", resourceCulture);
            }
        }

        public static string _tve_1478
        {
            get
            {
                return ResourceManager.GetString("_tve_1478", resourceCulture);
            }
        }

        public static string _tve_1479
        {
            get
            {
                return ResourceManager.GetString("_tve_1479", resourceCulture);
            }
        }

        public static string _tve_148
        {
            get
            {
                return ResourceManager.GetString("_tve_148", resourceCulture);
            }
        }

        public static string _tve_1480
        {
            get
            {
                return ResourceManager.GetString("_tve_1480", resourceCulture);
            }
        }

        public static string _tve_1481
        {
            get
            {
                return ResourceManager.GetString("_tve_1481", resourceCulture);
            }
        }

        public static string _tve_1482
        {
            get
            {
                return ResourceManager.GetString("_tve_1482", resourceCulture);
            }
        }

        public static string _tve_1483
        {
            get
            {
                return ResourceManager.GetString("_tve_1483", resourceCulture);
            }
        }

        public static string _tve_1484
        {
            get
            {
                return ResourceManager.GetString("_tve_1484", resourceCulture);
            }
        }

        public static string _tve_1485
        {
            get
            {
                return ResourceManager.GetString("_tve_1485", resourceCulture);
            }
        }

        public static string _tve_1486
        {
            get
            {
                return ResourceManager.GetString("_tve_1486", resourceCulture);
            }
        }
    }
}
