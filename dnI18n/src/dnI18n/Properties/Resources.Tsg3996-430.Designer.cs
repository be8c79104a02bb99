namespace dnI18n.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class Resources {
        
        public static string _tsg_3996 {
            get {
                return ResourceManager.GetString("_tsg_3996", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加载 XML 映射文件失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_3997 {
            get {
                return ResourceManager.GetString("_tsg_3997", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加载单个 XML 资源映射文件 \&quot;{0}\&quot; 失败: {1} 的本地化字符串。
        /// </summary>
        public static string _tsg_3998 {
            get {
                return ResourceManager.GetString("_tsg_3998", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 映射文件队列对象为空，无法执行加载操作！ 的本地化字符串。
        /// </summary>
        public static string _tsg_3999 {
            get {
                return ResourceManager.GetString("_tsg_3999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似   的本地化字符串。
        /// </summary>
        public static string _tsg_4 {
            get {
                return ResourceManager.GetString("_tsg_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 From $ 的本地化字符串。
        /// </summary>
        public static string _tsg_40 {
            get {
                return ResourceManager.GetString("_tsg_40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {[_];}$ 的本地化字符串。
        /// </summary>
        public static string _tsg_400 {
            get {
                return ResourceManager.GetString("_tsg_400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 XML 映射文件内容为空！ 的本地化字符串。
        /// </summary>
        public static string _tsg_4000 {
            get {
                return ResourceManager.GetString("_tsg_4000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Mapping 文件 \&quot;{0}\&quot; 无法访问! 的本地化字符串。
        /// </summary>
        public static string _tsg_4001 {
            get {
                return ResourceManager.GetString("_tsg_4001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 映射零件在 {0}  元素中的  type 属性没有被指定! 的本地化字符串。
        /// </summary>
        public static string _tsg_4002 {
            get {
                return ResourceManager.GetString("_tsg_4002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 映射零件在  Body 元素中的 type 为空! 的本地化字符串。
        /// </summary>
        public static string _tsg_4003 {
            get {
                return ResourceManager.GetString("_tsg_4003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法将映射零件在 Body 元素中的 type \&quot;{0}\&quot; 转换为 dnI18n.Parts.I18nType 枚举量的值! 的本地化字符串。
        /// </summary>
        public static string _tsg_4004 {
            get {
                return ResourceManager.GetString("_tsg_4004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 映射零件 \&lt;Body\&gt; 元素中包含的 Child 子元素没有在映射零件队列中注册，无法将此映射零件注册到映射零件队列中! 的本地化字符串。
        /// </summary>
        public static string _tsg_4005 {
            get {
                return ResourceManager.GetString("_tsg_4005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 映射零件没有被指定 type 属性! 的本地化字符串。
        /// </summary>
        public static string _tsg_4006 {
            get {
                return ResourceManager.GetString("_tsg_4006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法将映射零件的 type \&quot;{0}\&quot; 转换为 dnI18n.Parts.I18nType 枚举量的值! 的本地化字符串。
        /// </summary>
        public static string _tsg_4007 {
            get {
                return ResourceManager.GetString("_tsg_4007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 空实体没有映射的地址! 的本地化字符串。
        /// </summary>
        public static string _tsg_4008 {
            get {
                return ResourceManager.GetString("_tsg_4008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法找到与实体对象 \&quot;{0}\&quot; 关联的映射部件，实体映射失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_4009 {
            get {
                return ResourceManager.GetString("_tsg_4009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ( 的本地化字符串。
        /// </summary>
        public static string _tsg_401 {
            get {
                return ResourceManager.GetString("_tsg_401", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使用值获取语境地址对象失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_4010 {
            get {
                return ResourceManager.GetString("_tsg_4010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法为上下文创建地址，上下文映射失败： \&quot;{0}\&quot; 的本地化字符串。
        /// </summary>
        public static string _tsg_4011 {
            get {
                return ResourceManager.GetString("_tsg_4011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 连接名称的语境语句为空，无法构建语句，语句构建失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_4012 {
            get {
                return ResourceManager.GetString("_tsg_4012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 邻接列表的语句为空，无法构建语句，语句构建失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_4013 {
            get {
                return ResourceManager.GetString("_tsg_4013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 邻接列表的语境操作逻辑无法识别，语境语句构建失败: &apos;{0}&apos;, 在 \&quot;{1}\&quot; 的本地化字符串。
        /// </summary>
        public static string _tsg_4014 {
            get {
                return ResourceManager.GetString("_tsg_4014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 邻接列表关联条件类型被指定为无关联条件，语句构建失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_4015 {
            get {
                return ResourceManager.GetString("_tsg_4015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 关联类型 \&quot;{0}\&quot; 尚未被支持，邻接列表的语句构建未知! 的本地化字符串。
        /// </summary>
        public static string _tsg_4016 {
            get {
                return ResourceManager.GetString("_tsg_4016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 where 的本地化字符串。
        /// </summary>
        public static string _tsg_4017 {
            get {
                return ResourceManager.GetString("_tsg_4017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 descr$&lt;[(dname_,N;[dd]] 的本地化字符串。
        /// </summary>
        public static string _tsg_4018 {
            get {
                return ResourceManager.GetString("_tsg_4018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 field$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4019 {
            get {
                return ResourceManager.GetString("_tsg_4019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &lt;:xuX 的本地化字符串。
        /// </summary>
        public static string _tsg_402 {
            get {
                return ResourceManager.GetString("_tsg_402", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4020 {
            get {
                return ResourceManager.GetString("_tsg_4020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4021 {
            get {
                return ResourceManager.GetString("_tsg_4021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 UPDATE $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4022 {
            get {
                return ResourceManager.GetString("_tsg_4022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4023 {
            get {
                return ResourceManager.GetString("_tsg_4023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT 的本地化字符串。
        /// </summary>
        public static string _tsg_4024 {
            get {
                return ResourceManager.GetString("_tsg_4024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 语境的语句构建为空，无法完成语句的构建，构建语句失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_4025 {
            get {
                return ResourceManager.GetString("_tsg_4025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT[ DISTINCT][ {0}][, [(].{1}[)][ AS {2}]][,[ COUNT][(]{3}[)][ AS {4}]],[ {5}]][,[ AVG][(]{6}[)][ AS {7}]],[ {8}]][,[ MIN][(]{9}[)][ AS {10}]],[ {11}]][,[ MAX][(]{12}[)][ AS {13}]],[ {14}]][,[ SUM][(]{15}[)][ AS {16}]],[ {17}]] 的本地化字符串。
        /// </summary>
        public static string _tsg_4026 {
            get {
                return ResourceManager.GetString("_tsg_4026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4027 {
            get {
                return ResourceManager.GetString("_tsg_4027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4028 {
            get {
                return ResourceManager.GetString("_tsg_4028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 UPDATE $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4029 {
            get {
                return ResourceManager.GetString("_tsg_4029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ) 的本地化字符串。
        /// </summary>
        public static string _tsg_403 {
            get {
                return ResourceManager.GetString("_tsg_403", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4030 {
            get {
                return ResourceManager.GetString("_tsg_4030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT 的本地化字符串。
        /// </summary>
        public static string _tsg_4031 {
            get {
                return ResourceManager.GetString("_tsg_4031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 group by $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4032 {
            get {
                return ResourceManager.GetString("_tsg_4032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  [( $ )][ as \$ ], 的本地化字符串。
        /// </summary>
        public static string _tsg_4033 {
            get {
                return ResourceManager.GetString("_tsg_4033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似   $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4034 {
            get {
                return ResourceManager.GetString("_tsg_4034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  , 的本地化字符串。
        /// </summary>
        public static string _tsg_4035 {
            get {
                return ResourceManager.GetString("_tsg_4035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 aggreage-func$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4036 {
            get {
                return ResourceManager.GetString("_tsg_4036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 new$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4037 {
            get {
                return ResourceManager.GetString("_tsg_4037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  DESC 的本地化字符串。
        /// </summary>
        public static string _tsg_4038 {
            get {
                return ResourceManager.GetString("_tsg_4038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  ASC 的本地化字符串。
        /// </summary>
        public static string _tsg_4039 {
            get {
                return ResourceManager.GetString("_tsg_4039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 define $ 的本地化字符串。
        /// </summary>
        public static string _tsg_404 {
            get {
                return ResourceManager.GetString("_tsg_404", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 order by$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4040 {
            get {
                return ResourceManager.GetString("_tsg_4040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 limit $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4041 {
            get {
                return ResourceManager.GetString("_tsg_4041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  offset $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4042 {
            get {
                return ResourceManager.GetString("_tsg_4042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  count $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4043 {
            get {
                return ResourceManager.GetString("_tsg_4043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 inner join\&amp;&amp;$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4044 {
            get {
                return ResourceManager.GetString("_tsg_4044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 left join\&amp;&amp;$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4045 {
            get {
                return ResourceManager.GetString("_tsg_4045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 cross join\&amp;&amp;$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4046 {
            get {
                return ResourceManager.GetString("_tsg_4046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 join on $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4047 {
            get {
                return ResourceManager.GetString("_tsg_4047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似   AND  的本地化字符串。
        /// </summary>
        public static string _tsg_4048 {
            get {
                return ResourceManager.GetString("_tsg_4048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似   OR  的本地化字符串。
        /// </summary>
        public static string _tsg_4049 {
            get {
                return ResourceManager.GetString("_tsg_4049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 result允许设置为 DataSet, DataTable 或者 Table; 但它被设置为： 的本地化字符串。
        /// </summary>
        public static string _tsg_405 {
            get {
                return ResourceManager.GetString("_tsg_405", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 create table $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4050 {
            get {
                return ResourceManager.GetString("_tsg_4050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 types 类型没有被指定，无法指定实体建立语境语句，语境语句构建失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_4051 {
            get {
                return ResourceManager.GetString("_tsg_4051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似   默认值为  的本地化字符串。
        /// </summary>
        public static string _tsg_4052 {
            get {
                return ResourceManager.GetString("_tsg_4052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似      自动增长  的本地化字符串。
        /// </summary>
        public static string _tsg_4053 {
            get {
                return ResourceManager.GetString("_tsg_4053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似   主键  的本地化字符串。
        /// </summary>
        public static string _tsg_4054 {
            get {
                return ResourceManager.GetString("_tsg_4054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 drop table $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4055 {
            get {
                return ResourceManager.GetString("_tsg_4055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Value 的本地化字符串。
        /// </summary>
        public static string _tsg_4057 {
            get {
                return ResourceManager.GetString("_tsg_4057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Serializable 的本地化字符串。
        /// </summary>
        public static string _tsg_4058 {
            get {
                return ResourceManager.GetString("_tsg_4058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Association 的本地化字符串。
        /// </summary>
        public static string _tsg_4059 {
            get {
                return ResourceManager.GetString("_tsg_4059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 result允许设置为 DataSet, DataTable 或者 Table; 语境的语句构建失败! 的本地化字符串。
        /// </summary>
        public static string _tsg_406 {
            get {
                return ResourceManager.GetString("_tsg_406", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Entity 的本地化字符串。
        /// </summary>
        public static string _tsg_4060 {
            get {
                return ResourceManager.GetString("_tsg_4060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Collection 的本地化字符串。
        /// </summary>
        public static string _tsg_4061 {
            get {
                return ResourceManager.GetString("_tsg_4061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Lazy 的本地化字符串。
        /// </summary>
        public static string _tsg_4062 {
            get {
                return ResourceManager.GetString("_tsg_4062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Instance 的本地化字符串。
        /// </summary>
        public static string _tsg_4063 {
            get {
                return ResourceManager.GetString("_tsg_4063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 None 的本地化字符串。
        /// </summary>
        public static string _tsg_4064 {
            get {
                return ResourceManager.GetString("_tsg_4064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 default 的本地化字符串。
        /// </summary>
        public static string _tsg_4065 {
            get {
                return ResourceManager.GetString("_tsg_4065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前版本暂不支持关系对象语言的一对一关联! 的本地化字符串。
        /// </summary>
        public static string _tsg_4066 {
            get {
                return ResourceManager.GetString("_tsg_4066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 一对多关联 &lt;Link Name=\&quot;{0}\&quot;&gt; 的 type 被指定为无状态空，处理失败！ 的本地化字符串。
        /// </summary>
        public static string _tsg_4067 {
            get {
                return ResourceManager.GetString("_tsg_4067", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 一对多关联 &lt;Link Name=\&quot;{0}\&quot;&gt; 的 type 被指定为未知值，处理失败！ 的本地化字符串。
        /// </summary>
        public static string _tsg_4068 {
            get {
                return ResourceManager.GetString("_tsg_4068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 一对多关联 &lt;Link Name=\&quot;{0}\&quot;&gt; 的 type 被指定的值，它的状态为 {1}, 尚未被支持！ 的本地化字符串。
        /// </summary>
        public static string _tsg_4069 {
            get {
                return ResourceManager.GetString("_tsg_4069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请不要将语境操作逻辑与 info 突变语句放在一起使用，语境操作逻辑无法识别，语句构建失败: &apos;{0}&apos;, 在 \&quot;{1}\&quot; 的本地化字符串。
        /// </summary>
        public static string _tsg_407 {
            get {
                return ResourceManager.GetString("_tsg_407", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Destroy 的本地化字符串。
        /// </summary>
        public static string _tsg_4070 {
            get {
                return ResourceManager.GetString("_tsg_4070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Subset 的本地化字符串。
        /// </summary>
        public static string _tsg_4071 {
            get {
                return ResourceManager.GetString("_tsg_4071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Aggregation 的本地化字符串。
        /// </summary>
        public static string _tsg_4072 {
            get {
                return ResourceManager.GetString("_tsg_4072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Inheritance 的本地化字符串。
        /// </summary>
        public static string _tsg_4073 {
            get {
                return ResourceManager.GetString("_tsg_4073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误的引用关系： 的本地化字符串。
        /// </summary>
        public static string _tsg_4074 {
            get {
                return ResourceManager.GetString("_tsg_4074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 AttributeReferedPropertyList 的本地化字符串。
        /// </summary>
        public static string _tsg_4075 {
            get {
                return ResourceManager.GetString("_tsg_4075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute[@Name=&apos;{0}&apos;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4076 {
            get {
                return ResourceManager.GetString("_tsg_4076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Context[@Name=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4077 {
            get {
                return ResourceManager.GetString("_tsg_4077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Entity[@Name=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4078 {
            get {
                return ResourceManager.GetString("_tsg_4078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ParameterReferedPropertyList 的本地化字符串。
        /// </summary>
        public static string _tsg_4079 {
            get {
                return ResourceManager.GetString("_tsg_4079", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请不要将 原生语句 与除了 结果从记录集映射到实体 及 设置\Mapping执行效果 之外的语境操作逻辑放在一起使用，语境操作逻辑无法识别，语句构建失败: &apos;{0}&apos;, 在 \&quot;{1}\&quot; 的本地化字符串。
        /// </summary>
        public static string _tsg_408 {
            get {
                return ResourceManager.GetString("_tsg_408", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Parameter[@Name=&apos;{0}&apos;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4080 {
            get {
                return ResourceManager.GetString("_tsg_4080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Method[@Name=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4081 {
            get {
                return ResourceManager.GetString("_tsg_4081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Using[@Name=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4082 {
            get {
                return ResourceManager.GetString("_tsg_4082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Using[@Schema=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4083 {
            get {
                return ResourceManager.GetString("_tsg_4083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 This not is a \&quot;.NET Framework Mapping File\&quot;! 的本地化字符串。
        /// </summary>
        public static string _tsg_4084 {
            get {
                return ResourceManager.GetString("_tsg_4084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 class=\&quot;{0}\&quot; -&gt; \&quot;{1}\&quot;：没有被映射 的本地化字符串。
        /// </summary>
        public static string _tsg_4085 {
            get {
                return ResourceManager.GetString("_tsg_4085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  //@field 的本地化字符串。
        /// </summary>
        public static string _tsg_4086 {
            get {
                return ResourceManager.GetString("_tsg_4086", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 return \$; 的本地化字符串。
        /// </summary>
        public static string _tsg_4087 {
            get {
                return ResourceManager.GetString("_tsg_4087", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 return true; 的本地化字符串。
        /// </summary>
        public static string _tsg_4088 {
            get {
                return ResourceManager.GetString("_tsg_4088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 return false; 的本地化字符串。
        /// </summary>
        public static string _tsg_4089 {
            get {
                return ResourceManager.GetString("_tsg_4089", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Using property=&quot;{1}&quot; error: 链接语句指定的三个子节点被引用 property 属性与给定想引用的不匹配, 三个子节点分别是 left $ right=&apos;right&apos;. 三个子节点的引用属性分别为 \&quot;{2}\&quot; ，\&quot;{3}\&quot; ，\&quot;{4}\&quot; ，其中必须之一与将要被引用的 \&quot;{5}\&quot; 匹配， \&quot;{0}\&quot; 参照失败 的本地化字符串。
        /// </summary>
        public static string _tsg_409 {
            get {
                return ResourceManager.GetString("_tsg_409", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Reference 的本地化字符串。
        /// </summary>
        public static string _tsg_4090 {
            get {
                return ResourceManager.GetString("_tsg_4090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Entity 的本地化字符串。
        /// </summary>
        public static string _tsg_4091 {
            get {
                return ResourceManager.GetString("_tsg_4091", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Property 的本地化字符串。
        /// </summary>
        public static string _tsg_4092 {
            get {
                return ResourceManager.GetString("_tsg_4092", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 让属性或者 CLR 字段  的本地化字符串。
        /// </summary>
        public static string _tsg_4093 {
            get {
                return ResourceManager.GetString("_tsg_4093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PropertyList 的本地化字符串。
        /// </summary>
        public static string _tsg_4094 {
            get {
                return ResourceManager.GetString("_tsg_4094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Property[@Name=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4095 {
            get {
                return ResourceManager.GetString("_tsg_4095", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Database Type=\&quot;{0}\&quot;: 无法在上下文： \&quot;{1}\&quot; 中 映射 的本地化字符串。
        /// </summary>
        public static string _tsg_4096 {
            get {
                return ResourceManager.GetString("_tsg_4096", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Usage 的本地化字符串。
        /// </summary>
        public static string _tsg_4097 {
            get {
                return ResourceManager.GetString("_tsg_4097", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Recordset 的本地化字符串。
        /// </summary>
        public static string _tsg_4098 {
            get {
                return ResourceManager.GetString("_tsg_4098", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 or $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4099 {
            get {
                return ResourceManager.GetString("_tsg_4099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CLR 实例变量 的本地化字符串。
        /// </summary>
        public static string _tsg_41 {
            get {
                return ResourceManager.GetString("_tsg_41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ImplementClass 的本地化字符串。
        /// </summary>
        public static string _tsg_410 {
            get {
                return ResourceManager.GetString("_tsg_410", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CLR 类型 的本地化字符串。
        /// </summary>
        public static string _tsg_4100 {
            get {
                return ResourceManager.GetString("_tsg_4100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DataElement 的本地化字符串。
        /// </summary>
        public static string _tsg_4101 {
            get {
                return ResourceManager.GetString("_tsg_4101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DbType[@Name=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4102 {
            get {
                return ResourceManager.GetString("_tsg_4102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Item 的本地化字符串。
        /// </summary>
        public static string _tsg_4103 {
            get {
                return ResourceManager.GetString("_tsg_4103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DbTypeList 的本地化字符串。
        /// </summary>
        public static string _tsg_4104 {
            get {
                return ResourceManager.GetString("_tsg_4104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Context[@Name=\&quot;{0}\&quot;]::Parameter[@Name=\&quot;{1}\&quot;] name has been duplicated. 的本地化字符串。
        /// </summary>
        public static string _tsg_4105 {
            get {
                return ResourceManager.GetString("_tsg_4105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Name 的本地化字符串。
        /// </summary>
        public static string _tsg_4106 {
            get {
                return ResourceManager.GetString("_tsg_4106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Type 的本地化字符串。
        /// </summary>
        public static string _tsg_4107 {
            get {
                return ResourceManager.GetString("_tsg_4107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Context[@Name=\&quot;{0}\&quot;]::Parameter[@Name=\&quot;{1}\&quot;] type : &quot;{2}&quot; is unsupported. 的本地化字符串。
        /// </summary>
        public static string _tsg_4108 {
            get {
                return ResourceManager.GetString("_tsg_4108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Size 的本地化字符串。
        /// </summary>
        public static string _tsg_4109 {
            get {
                return ResourceManager.GetString("_tsg_4109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Using 未执行完整的映射过程! 的本地化字符串。
        /// </summary>
        public static string _tsg_411 {
            get {
                return ResourceManager.GetString("_tsg_411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Length 的本地化字符串。
        /// </summary>
        public static string _tsg_4110 {
            get {
                return ResourceManager.GetString("_tsg_4110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Context[@Name=\&quot;{0}\&quot;]::Parameter[@Name=\&quot;{1}\&quot;] 's destination is no value! 的本地化字符串。
        /// </summary>
        public static string _tsg_4111 {
            get {
                return ResourceManager.GetString("_tsg_4111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MappingProfile 的本地化字符串。
        /// </summary>
        public static string _tsg_4112 {
            get {
                return ResourceManager.GetString("_tsg_4112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 包装类型 的本地化字符串。
        /// </summary>
        public static string _tsg_4113 {
            get {
                return ResourceManager.GetString("_tsg_4113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 NoTarget 的本地化字符串。
        /// </summary>
        public static string _tsg_4114 {
            get {
                return ResourceManager.GetString("_tsg_4114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Context[@Name=\&quot;{0}\&quot;]::Parameter[@Name=\&quot;{1}\&quot;] is uninitialized! 的本地化字符串。
        /// </summary>
        public static string _tsg_4115 {
            get {
                return ResourceManager.GetString("_tsg_4115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute 的本地化字符串。
        /// </summary>
        public static string _tsg_4116 {
            get {
                return ResourceManager.GetString("_tsg_4116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无参构造函数 的本地化字符串。
        /// </summary>
        public static string _tsg_4117 {
            get {
                return ResourceManager.GetString("_tsg_4117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Generation 的本地化字符串。
        /// </summary>
        public static string _tsg_4118 {
            get {
                return ResourceManager.GetString("_tsg_4118", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Navigation 的本地化字符串。
        /// </summary>
        public static string _tsg_4119 {
            get {
                return ResourceManager.GetString("_tsg_4119", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CLR 类型方法 的本地化字符串。
        /// </summary>
        public static string _tsg_412 {
            get {
                return ResourceManager.GetString("_tsg_412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Summary 的本地化字符串。
        /// </summary>
        public static string _tsg_4120 {
            get {
                return ResourceManager.GetString("_tsg_4120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Property name被指定为空! 的本地化字符串。
        /// </summary>
        public static string _tsg_4121 {
            get {
                return ResourceManager.GetString("_tsg_4121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute name被指定为空! 的本地化字符串。
        /// </summary>
        public static string _tsg_4122 {
            get {
                return ResourceManager.GetString("_tsg_4122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute\&quot;{0}\&quot; 没有被包含在 Entity 中! 的本地化字符串。
        /// </summary>
        public static string _tsg_4123 {
            get {
                return ResourceManager.GetString("_tsg_4123", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute name 已被重复使用! 的本地化字符串。
        /// </summary>
        public static string _tsg_4124 {
            get {
                return ResourceManager.GetString("_tsg_4124", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute 没有被包含在 Entity 中! 的本地化字符串。
        /// </summary>
        public static string _tsg_4125 {
            get {
                return ResourceManager.GetString("_tsg_4125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Entity 的本地化字符串。
        /// </summary>
        public static string _tsg_4126 {
            get {
                return ResourceManager.GetString("_tsg_4126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute 的本地化字符串。
        /// </summary>
        public static string _tsg_4127 {
            get {
                return ResourceManager.GetString("_tsg_4127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Using[@Name=\&quot;{0}\&quot;] 引用的 Entity \&quot;{1}\&quot; 无法找到 Attribute \&quot;{2}\&quot; 的定义。 的本地化字符串。
        /// </summary>
        public static string _tsg_4128 {
            get {
                return ResourceManager.GetString("_tsg_4128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 的本地化字符串。
        /// </summary>
        public static string _tsg_4129 {
            get {
                return ResourceManager.GetString("_tsg_4129", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CLR 类型构造函数 的本地化字符串。
        /// </summary>
        public static string _tsg_413 {
            get {
                return ResourceManager.GetString("_tsg_413", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 AssociationReferedPropertyList 的本地化字符串。
        /// </summary>
        public static string _tsg_4130 {
            get {
                return ResourceManager.GetString("_tsg_4130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Association[@Name=&apos;{0}&apos;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4131 {
            get {
                return ResourceManager.GetString("_tsg_4131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 error: Association语句指定的三个子节点被引用 property 属性与给定想引用的不匹配, 参照失败 的本地化字符串。
        /// </summary>
        public static string _tsg_4132 {
            get {
                return ResourceManager.GetString("_tsg_4132", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Left 的本地化字符串。
        /// </summary>
        public static string _tsg_4133 {
            get {
                return ResourceManager.GetString("_tsg_4133", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Right 的本地化字符串。
        /// </summary>
        public static string _tsg_4134 {
            get {
                return ResourceManager.GetString("_tsg_4134", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Association 的本地化字符串。
        /// </summary>
        public static string _tsg_4135 {
            get {
                return ResourceManager.GetString("_tsg_4135", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Guid 的本地化字符串。
        /// </summary>
        public static string _tsg_4136 {
            get {
                return ResourceManager.GetString("_tsg_4136", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Attribute[@Name=\&quot;{0}\&quot;] 的本地化字符串。
        /// </summary>
        public static string _tsg_4137 {
            get {
                return ResourceManager.GetString("_tsg_4137", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 UserNmae 的本地化字符串。
        /// </summary>
        public static string _tsg_4138 {
            get {
                return ResourceManager.GetString("_tsg_4138", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ComputerName 的本地化字符串。
        /// </summary>
        public static string _tsg_4139 {
            get {
                return ResourceManager.GetString("_tsg_4139", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 using Property name=&quot;{0}&quot; error: Association语句中使用的 Property name \&quot;{0}\&quot; 没有被 Entity 所包含! 的本地化字符串。
        /// </summary>
        public static string _tsg_414 {
            get {
                return ResourceManager.GetString("_tsg_414", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DateTime 的本地化字符串。
        /// </summary>
        public static string _tsg_4140 {
            get {
                return ResourceManager.GetString("_tsg_4140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Operation 的本地化字符串。
        /// </summary>
        public static string _tsg_4141 {
            get {
                return ResourceManager.GetString("_tsg_4141", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 声明方法簇 的本地化字符串。
        /// </summary>
        public static string _tsg_4142 {
            get {
                return ResourceManager.GetString("_tsg_4142", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CLR 类型属性 的本地化字符串。
        /// </summary>
        public static string _tsg_415 {
            get {
                return ResourceManager.GetString("_tsg_415", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CLR 类型静态构造器 的本地化字符串。
        /// </summary>
        public static string _tsg_416 {
            get {
                return ResourceManager.GetString("_tsg_416", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 脚本文件 的本地化字符串。
        /// </summary>
        public static string _tsg_417 {
            get {
                return ResourceManager.GetString("_tsg_417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据元素 \&quot;{0}\&quot; 被多次引用! 的本地化字符串。
        /// </summary>
        public static string _tsg_418 {
            get {
                return ResourceManager.GetString("_tsg_418", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 默认值处理(在 Using valmap=&quot;true|false&quot; 被指定的情况下) 的本地化字符串。
        /// </summary>
        public static string _tsg_419 {
            get {
                return ResourceManager.GetString("_tsg_419", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 List 的本地化字符串。
        /// </summary>
        public static string _tsg_42 {
            get {
                return ResourceManager.GetString("_tsg_42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Database Type=\&quot;{0}\&quot;: 不合法的  的本地化字符串。
        /// </summary>
        public static string _tsg_420 {
            get {
                return ResourceManager.GetString("_tsg_420", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 POO 属性 的本地化字符串。
        /// </summary>
        public static string _tsg_4201 {
            get {
                return ResourceManager.GetString("_tsg_4201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Database Type=\&quot;{0}\&quot; is undefined! 的本地化字符串。
        /// </summary>
        public static string _tsg_4202 {
            get {
                return ResourceManager.GetString("_tsg_4202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Field 的本地化字符串。
        /// </summary>
        public static string _tsg_4203 {
            get {
                return ResourceManager.GetString("_tsg_4203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 get;set; 的本地化字符串。
        /// </summary>
        public static string _tsg_4204 {
            get {
                return ResourceManager.GetString("_tsg_4204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Reference 的本地化字符串。
        /// </summary>
        public static string _tsg_4205 {
            get {
                return ResourceManager.GetString("_tsg_4205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Link 的本地化字符串。
        /// </summary>
        public static string _tsg_4206 {
            get {
                return ResourceManager.GetString("_tsg_4206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Implicit 的本地化字符串。
        /// </summary>
        public static string _tsg_4207 {
            get {
                return ResourceManager.GetString("_tsg_4207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Explicit 的本地化字符串。
        /// </summary>
        public static string _tsg_4208 {
            get {
                return ResourceManager.GetString("_tsg_4208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CommonMetaData 的本地化字符串。
        /// </summary>
        public static string _tsg_4209 {
            get {
                return ResourceManager.GetString("_tsg_4209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  and \$ 的本地化字符串。
        /// </summary>
        public static string _tsg_421 {
            get {
                return ResourceManager.GetString("_tsg_421", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DbSchemaBuilder 的本地化字符串。
        /// </summary>
        public static string _tsg_4210 {
            get {
                return ResourceManager.GetString("_tsg_4210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 QbBuilder 的本地化字符串。
        /// </summary>
        public static string _tsg_4211 {
            get {
                return ResourceManager.GetString("_tsg_4211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MapperXqueryBuilder 的本地化字符串。
        /// </summary>
        public static string _tsg_4212 {
            get {
                return ResourceManager.GetString("_tsg_4212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 QConditionBuilder 的本地化字符串。
        /// </summary>
        public static string _tsg_4213 {
            get {
                return ResourceManager.GetString("_tsg_4213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ConditionBuilder 的本地化字符串。
        /// </summary>
        public static string _tsg_4214 {
            get {
                return ResourceManager.GetString("_tsg_4214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Database Type=\&quot;{0}\&quot;: 不合法的 DbType &quot;{1}&quot; 的本地化字符串。
        /// </summary>
        public static string _tsg_4215 {
            get {
                return ResourceManager.GetString("_tsg_4215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 const InformationSchema:\&quot;{0}\&quot;-----&gt; \$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4216 {
            get {
                return ResourceManager.GetString("_tsg_4216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ --- 的本地化字符串。
        /// </summary>
        public static string _tsg_422 {
            get {
                return ResourceManager.GetString("_tsg_422", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 --- 的本地化字符串。
        /// </summary>
        public static string _tsg_423 {
            get {
                return ResourceManager.GetString("_tsg_423", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ -- 的本地化字符串。
        /// </summary>
        public static string _tsg_424 {
            get {
                return ResourceManager.GetString("_tsg_424", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base schema meta-data: 的本地化字符串。
        /// </summary>
        public static string _tsg_425 {
            get {
                return ResourceManager.GetString("_tsg_425", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Database Name: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4251 {
            get {
                return ResourceManager.GetString("_tsg_4251", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ServerVersion: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4252 {
            get {
                return ResourceManager.GetString("_tsg_4252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OptimizerSwitch: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4253 {
            get {
                return ResourceManager.GetString("_tsg_4253", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SystemCharset: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4254 {
            get {
                return ResourceManager.GetString("_tsg_4254", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 --data schema: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4255 {
            get {
                return ResourceManager.GetString("_tsg_4255", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ --- ------ --------- 的本地化字符串。
        /// </summary>
        public static string _tsg_4256 {
            get {
                return ResourceManager.GetString("_tsg_4256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT * FROM information_schema.SCHEMATA WHERE SCHEMA_NAME =&apos;$&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4257 {
            get {
                return ResourceManager.GetString("_tsg_4257", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 -- 的本地化字符串。
        /// </summary>
        public static string _tsg_4258 {
            get {
                return ResourceManager.GetString("_tsg_4258", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 --table count: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4259 {
            get {
                return ResourceManager.GetString("_tsg_4259", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base table meta-data: 的本地化字符串。
        /// </summary>
        public static string _tsg_426 {
            get {
                return ResourceManager.GetString("_tsg_426", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ －－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 的本地化字符串。
        /// </summary>
        public static string _tsg_4260 {
            get {
                return ResourceManager.GetString("_tsg_4260", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4261 {
            get {
                return ResourceManager.GetString("_tsg_4261", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4262 {
            get {
                return ResourceManager.GetString("_tsg_4262", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT * FROM information_schema.TABLES where TABLE_SCHEMA = &apos;$&apos; and TABLE_NAME = &apos;$&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4263 {
            get {
                return ResourceManager.GetString("_tsg_4263", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base table fields meta-data: 的本地化字符串。
        /// </summary>
        public static string _tsg_4264 {
            get {
                return ResourceManager.GetString("_tsg_4264", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT * FROM information_schema.COLUMNS where TABLE_SCHEMA =&apos;$&apos; and TABLE_NAME =&apos;$&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4265 {
            get {
                return ResourceManager.GetString("_tsg_4265", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 COLUMNS 不存在! 的本地化字符串。
        /// </summary>
        public static string _tsg_4266 {
            get {
                return ResourceManager.GetString("_tsg_4266", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Field &quot;{0}&quot; type is not supported: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4267 {
            get {
                return ResourceManager.GetString("_tsg_4267", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 --field count: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4268 {
            get {
                return ResourceManager.GetString("_tsg_4268", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base indexes meta-data: 的本地化字符串。
        /// </summary>
        public static string _tsg_4269 {
            get {
                return ResourceManager.GetString("_tsg_4269", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 result为空! 的本地化字符串。
        /// </summary>
        public static string _tsg_427 {
            get {
                return ResourceManager.GetString("_tsg_427", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT * FROM information_schema.STATISTICS where TABLE_SCHEMA =&apos;$&apos; and TABLE_NAME =&apos;$&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4270 {
            get {
                return ResourceManager.GetString("_tsg_4270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 STATISTICS 不存在! 的本地化字符串。
        /// </summary>
        public static string _tsg_4271 {
            get {
                return ResourceManager.GetString("_tsg_4271", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 --index count: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4272 {
            get {
                return ResourceManager.GetString("_tsg_4272", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base foreign keys meta-data: 的本地化字符串。
        /// </summary>
        public static string _tsg_4273 {
            get {
                return ResourceManager.GetString("_tsg_4273", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT * FROM information_schema.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_SCHEMA = &apos;$&apos; AND TABLE_NAME = &apos;$&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4274 {
            get {
                return ResourceManager.GetString("_tsg_4274", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 REFERENTIAL_CONSTRAINTS 不存在! 的本地化字符串。
        /// </summary>
        public static string _tsg_4275 {
            get {
                return ResourceManager.GetString("_tsg_4275", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 --foreign key count: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4276 {
            get {
                return ResourceManager.GetString("_tsg_4276", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base procudures meta-data: 的本地化字符串。
        /// </summary>
        public static string _tsg_4277 {
            get {
                return ResourceManager.GetString("_tsg_4277", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT COUNT(P.NAME) AS COUNT FROM mysql.proc P WHERE P.DB = &apos;$&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4278 {
            get {
                return ResourceManager.GetString("_tsg_4278", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT * FROM mysql.proc P WHERE P.DB = &apos;$&apos; ORDER BY P.NAME 的本地化字符串。
        /// </summary>
        public static string _tsg_4279 {
            get {
                return ResourceManager.GetString("_tsg_4279", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 (select sql:  的本地化字符串。
        /// </summary>
        public static string _tsg_428 {
            get {
                return ResourceManager.GetString("_tsg_428", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ( 的本地化字符串。
        /// </summary>
        public static string _tsg_4280 {
            get {
                return ResourceManager.GetString("_tsg_4280", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  $PROCEDURE_[$$$]  的本地化字符串。
        /// </summary>
        public static string _tsg_4281 {
            get {
                return ResourceManager.GetString("_tsg_4281", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ) 的本地化字符串。
        /// </summary>
        public static string _tsg_4282 {
            get {
                return ResourceManager.GetString("_tsg_4282", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ( 的本地化字符串。
        /// </summary>
        public static string _tsg_4283 {
            get {
                return ResourceManager.GetString("_tsg_4283", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4284 {
            get {
                return ResourceManager.GetString("_tsg_4284", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 IN $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4285 {
            get {
                return ResourceManager.GetString("_tsg_4285", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ) 的本地化字符串。
        /// </summary>
        public static string _tsg_4286 {
            get {
                return ResourceManager.GetString("_tsg_4286", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base procedures paramenters meta-data: 的本地化字符串。
        /// </summary>
        public static string _tsg_4287 {
            get {
                return ResourceManager.GetString("_tsg_4287", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT * FROM mysql.proc P WHERE P.DB = &apos;$&apos; AND P.NAME = &apos;$&apos; ORDER BY P.NAME 的本地化字符串。
        /// </summary>
        public static string _tsg_4288 {
            get {
                return ResourceManager.GetString("_tsg_4288", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 procedure &apos;$&apos; is not exist! 的本地化字符串。
        /// </summary>
        public static string _tsg_4289 {
            get {
                return ResourceManager.GetString("_tsg_4289", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 )( 的本地化字符串。
        /// </summary>
        public static string _tsg_429 {
            get {
                return ResourceManager.GetString("_tsg_429", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  procedure $[$$$] 的本地化字符串。
        /// </summary>
        public static string _tsg_4290 {
            get {
                return ResourceManager.GetString("_tsg_4290", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 procedure \&quot;$\&quot; doesn&apos;t define or populate of return! 的本地化字符串。
        /// </summary>
        public static string _tsg_4291 {
            get {
                return ResourceManager.GetString("_tsg_4291", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 procedure&quot;$&quot;&#xD;&#xA;return type: $&#xD;&#xA;return data type: $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4292 {
            get {
                return ResourceManager.GetString("_tsg_4292", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ) COMMENT &apos;$&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4293 {
            get {
                return ResourceManager.GetString("_tsg_4293", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &apos;&apos; 的本地化字符串。
        /// </summary>
        public static string _tsg_4294 {
            get {
                return ResourceManager.GetString("_tsg_4294", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 global: 的本地化字符串。
        /// </summary>
        public static string _tsg_4295 {
            get {
                return ResourceManager.GetString("_tsg_4295", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 $ 的本地化字符串。
        /// </summary>
        public static string _tsg_4296 {
            get {
                return ResourceManager.GetString("_tsg_4296", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data base objects: 的本地化字符串。
        /// </summary>
        public static string _tsg_4297 {
            get {
                return ResourceManager.GetString("_tsg_4297", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PROCEDURE_$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4298 {
            get {
                return ResourceManager.GetString("_tsg_4298", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 TABLE_$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4299 {
            get {
                return ResourceManager.GetString("_tsg_4299", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Database Type=\&quot;{0}\&quot; params is null! 的本地化字符串。
        /// </summary>
        public static string _tsg_43 {
            get {
                return ResourceManager.GetString("_tsg_43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 VIEW_$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4300 {
            get {
                return ResourceManager.GetString("_tsg_4300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 FUNCTION_$ 的本地化字符串。
        /// </summary>
        public static string _tsg_4301 {
            get {
                return ResourceManager.GetString("_tsg_4301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 );
        ///}
        ///$ 的本地化字符串。
        /// </summary>
        public static string _tsg_430 {
            get {
                return ResourceManager.GetString("_tsg_430", resourceCulture);
            }
        }
    }
}
