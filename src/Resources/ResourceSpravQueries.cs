namespace Resources {
  /// <summary>
  ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
  /// </summary>
  // Этот класс создан автоматически классом StronglyTypedResourceBuilder
  // с помощью такого средства, как ResGen или Visual Studio.
  // Чтобы добавить или удалить член, измените файл ResX и снова запустите ResGen
  // с параметром /str или перестройте свой проект VS.
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class ResourceSpravQueries {
        
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ResourceSpravQueries() {
    }
    
    /// <summary>
    ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          // Same lazy, unlocked creation as the other resource classes. The base name is
          // "Resources.ResourceSpravQueries".
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ResourceSpravQueries", global::System.Reflection.Assembly.Load("App_GlobalResources"));
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    /// <summary>
    ///   Переопределяет свойство CurrentUICulture текущего потока для всех
    ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        // The culture is shared by all lookups in this class.
        resourceCulture = value;
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на UPDATE D_CICLIC
    ///SET	COUNT_STEP = @COUNT_STEP,
    ///				DATE_BEG = @DATE_BEG,
    ///				DATE_END = @DATE_END,
    ///				KIND = @KIND,
    ///				T_NORM = @T_NORM,
    ///				TOTAL = @TOTAL
    ///WHERE C_CICLIC = @C_CICLIC.
    /// </summary>
    internal static string CiclicCopyDetails {
      get {
        // Needs @COUNT_STEP, @DATE_BEG, @DATE_END, @KIND, @T_NORM, @TOTAL and @C_CICLIC. It
        // updates only the one D_CICLIC row matched by key.
        return ResourceManager.GetString("CiclicCopyDetails", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на INSERT INTO D_CICLIC_DETAIL
    ///                        (C_CICLIC_DETAIL, CAPTION, C_CICLIC, C_USER_CREATE, DATE_CREATE, C_USER_CORRECT, DATE_CORRECT, LDET1, 
    ///                         LDET2, LDET3, LDET4, LDET5, T_NORM_FACT, T_NORM_PLAN, COST_MATERIAL_FACT, COST_MATERIAL_PLAN, COST_MECHANIZM_FACT, 
    ///                         COST_MECHANIZM_PLAN, IS_KOMPLEKT, COUNT_STEP, USLOV_KLIM_CITY, USLOV_KLIM_SELO, USLOV_NOT_CLASS, IS_NULL)
    ///VALUES        ((SELECT MAX(C_CICLIC_DETAIL) FROM D_CICLIC_DETAIL WHERE C_CICLIC_DETAIL &lt; 0), @CAPTION, @C_CICLIC, @C_USER_CREATE, @DATE_CREATE, @C_USER_CORRECT, @DATE_CORRECT,
    ///                          0, 0, 
    ///                          0, 0, 0, 
    ///                          @T_NORM_FACT, @T_NORM_PLAN,  
    ///              [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string CiclicDetailInsert {
      get {
        // The new row's key comes from the MAX of existing negative C_CICLIC_DETAIL values, not
        // from an identity column.
        return ResourceManager.GetString("CiclicDetailInsert", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на UPDATE D_CICLIC_DETAIL
    ///Set COST_MATERIAL_FACT = null
    ///WHERE C_CICLIC_DETAIL IN
    ///(
    ///SELECT C_CICLIC_DETAIL FROM D_CICLIC_DETAIL
    ///WHERE COST_MATERIAL_FACT IS NULL AND C_CICLIC = @C_CICLIC
    ///)
    ///
    ///UPDATE D_CICLIC_DETAIL
    ///Set COST_MATERIAL_PLAN = null
    ///WHERE C_CICLIC_DETAIL IN
    ///(
    ///SELECT C_CICLIC_DETAIL FROM D_CICLIC_DETAIL
    ///WHERE COST_MATERIAL_PLAN IS NULL AND C_CICLIC = @C_CICLIC
    ///)
    ///
    ///SELECT 
    ///	CICLIC_DETAIL.C_CICLIC_DETAIL
    ///	, CICLIC_DETAIL.C_CICLIC 
    ///	, ISNULL(CICLIC_DETAIL.CAPTION,&apos;&apos;) AS CAPTION
    ///	, ISNULL(CICLIC_DETAIL.COST_MATERIAL_FACT,0) as COST_MATERI [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string CiclicDetails {
      get {
        // Two UPDATE statements run before the SELECT, so executing this writes to D_CICLIC_DETAIL
        // as well as reading. Only @C_CICLIC is needed.
        return ResourceManager.GetString("CiclicDetails", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[CiclicDetailsByYear]
    ///AS
    ///	SELECT 
    ///	ID_CICLIC_VIEW
    ///	, SMR
    ///	, YEAR_1
    ///	, TOTAL_1
    ///	, YEAR_2
    ///	, TOTAL_2
    ///	, YEAR_3
    ///	, TOTAL_3
    ///	, YEAR_4
    ///	, TOTAL_4
    ///	, YEAR_5
    ///	, TOTAL_5
    ///	, YEAR_6
    ///	, TOTAL_6
    ///	, YEAR_7
    ///	, TOTAL_7
    ///	, YEAR_8
    ///	, TOTAL_8
    ///	, YEAR_9
    ///	, TOTAL_9
    ///	, YEAR_10
    ///	, TOTAL_10
    ///	, YEAR_LAST
    ///	, TOTAL_LAST 
    ///FROM D_CICLIC_VIEW_BY_YEAR
    ///WHERE C_CICLIC_VIEW = @C [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string CiclicDetailsByYear {
      get {
        // The text is an ALTER PROCEDURE. Executing it redefines the stored procedure rather than
        // running it.
        return ResourceManager.GetString("CiclicDetailsByYear", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[CiclicDetailsMonth]
    ///AS
    ///	SELECT 
    ///		 [ID]
    ///		, [NUM_INT]
    ///		, [NUM_DISPLAY]
    ///		, [CAPTION]
    ///		, [M_BEG]
    ///		, [Y_BEG]
    ///		, [M_END]
    ///		, [Y_END]
    ///		, [CURR]
    ///		, [NEXT]
    ///	FROM [dbo].[D_CICLIC_VIEW_BY_MOUNTH_SHORT]
    ///	WHERE NEXT = 1 AND C_CICLIC_VIEW = 1
    ///	ORDER BY NUM_INT ASC.
    /// </summary>
    internal static string CiclicDetailsMonth {
      get {
        // Also an ALTER PROCEDURE. Its filter on NEXT = 1 and C_CICLIC_VIEW = 1 is fixed in the
        // text, not a parameter.
        return ResourceManager.GetString("CiclicDetailsMonth", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на UPDATE D_CICLIC_DETAIL
    ///    SET CAPTION = @CAPTION
    ///	, LDET1 = @LDET1
    ///	, LDET2 = @LDET2
    ///	, LDET3 = @LDET3
    ///	, LDET4 = @LDET4
    ///	, LDET5 = @LDET5
    ///	, T_NORM_FACT = @T_NORM_FACT
    ///	, T_NORM_PLAN = @T_NORM_PLAN
    ///	, COST_MATERIAL_FACT = @COST_MATERIAL_FACT
    ///	, COST_MATERIAL_PLAN = @COST_MATERIAL_PLAN
    ///	, COST_MECHANIZM_FACT = @COST_MECHANIZM_FACT
    ///	, COST_MECHANIZM_PLAN = @COST_MECHANIZM_PLAN
    ///	, IS_KOMPLEKT = @IS_KOMPLEKT
    ///	, COUNT_STEP = @COUNT_STEP
    ///	, USLOV_KLIM_CITY = @USLOV_KLIM_CITY
    ///	, USLOV_KLIM_SELO = @USLOV_KLIM_SELO
    ///	, USLOV_NOT_CLASS = @USLOV_NOT_CLASS
    ///	, IS_NULL = @IS_NULL
    ///WHERE C_CICLIC_DETAIL = @C_CICLIC_DETAIL.
    /// </summary>
    internal static string CiclicDetailUpdate {
      get {
        // Needs a value for every listed column plus @C_CICLIC_DETAIL. A missing parameter fails
        // the whole statement.
        return ResourceManager.GetString("CiclicDetailUpdate", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на SELECT 
    ///	[C_CICLIC_VIEW]
    ///	, [C_WORK_RES]
    ///FROM [D_CICLIC_VIEW_DETAIL]
    ///WHERE [C_CICLIC_VIEW] = @C_CICLIC_VIEW
    ///
    ///ORDER BY [C_WORK_RES].
    /// </summary>
    internal static string CiclicsByWork {
      get {
        // Rows come ordered by C_WORK_RES for the one view given in @C_CICLIC_VIEW.
        return ResourceManager.GetString("CiclicsByWork", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на SELECT CONVERT(nvarchar(MAX),CONVERT(money, CONVERT(varbinary(10), row_version),1), 2) as version
    ///FROM [D_CLIMAT_ZONE] WHERE C_CLIMAT_ZONE = 1.
    /// </summary>
    internal static string ClimatZoneKeys {
      get {
        // Reads row_version of the fixed climate zone key 1 and returns it as text through a money
        // conversion, as one single-column row.
        return ResourceManager.GetString("ClimatZoneKeys", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на with cte as
    ///       (
    ///	       select c_user,kind from d_view_user
    ///	       where c_user = @c_user and kind = @kind
    ///       )
    ///       select * from 
    ///       (select convert(uniqueidentifier,unique_code)
    ///       from cte
    ///       inner join D_USER_JOIN_SMETA as table_Get
    ///	       on cte.c_user = table_Get.c_user and cte.kind = table_Get.kind) as getTable,
    ///       (select convert(uniqueidentifier,cte.unique_code) as unique_code from cte) as addTable
    ///.
    /// </summary>
    internal static string Contractors {
      get {
        // The result is the cross product of getTable and addTable. If no join row matches, it is
        // empty, even when the user exists in d_view_user.
        return ResourceManager.GetString("Contractors", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на INSERT INTO d_object
    ///(
    ///  NUM_INT, NUM_DISPLAY, NUM_INDEX, NUM_INDEX_SORT, CAPTION, CAPTION_LONG
    ///  , IS_IN_YEAR, TYPE, C_MARKER_FIELD
    ///  , C_LINE_RAZDEL, NUM_PROEKT
    ///)
    ///SELECT
    ///  MAX(NUM_INT)+1, STR(MAX(NUM_INT)+1), &apos;-1&apos;, max (NUM_INT_SORT), @CAPTION, &apos;&apos;
    ///  , 2, 1, 4
    ///  , @c_linked_object, @num_proekt
    ///FROM d_object
    ///WHERE type = 1
    ///AND NOT (c_marker_field = 1 OR c_marker_field = 2
    ///        OR c_marker_field = 3 OR c_marker_field = 5
    ///       OR c_marker_field = 6 OR c_marker_field = 8);
    ///
    ///SET @C_ [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string CreateBlockObject {
      get {
        // The new NUM_INT is one more than the largest among type 1 rows outside the listed
        // markers. For example, a max of 41 gives 42, and STR(42) gives "42" right-aligned in a
        // 10-character string.
        return ResourceManager.GetString("CreateBlockObject", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[DS_NOT_USED_OBJECTS]
    ///	@c_ds int = 0
    ///AS
    ///BEGIN
    ///	select 
    ///	 o.c_object
    ///	 ,o.c_object_parent as c_parent_object
    ///	 , o.num_int, o.num_display
    ///	 , o.caption
    ///	 , o.c_section_work
    ///	 , o.num_proekt
    ///	 , o.ldef, o.ldef1, o.ldef2, o.ldef3, o.ldef4, o.ldef5
    ///	 , o.cost_deflate, o.cost_deflate_other, o.cost_deflate_cipr
    ///	 , o.cost_deflate_other_cipr
    ///	 , o.cost_deflate_material, o.cost_deflate_machinist, o.cost_deflate_machin [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string DSNotUsedObjects {
      get {
        // Another ALTER PROCEDURE. @c_ds defaults to 0 in the procedure definition.
        return ResourceManager.GetString("DSNotUsedObjects", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[DS_OBJECTS]
    ///	@c_ds int = 0
    ///AS
    ///BEGIN
    ///	select 
    ///	 o.c_object
    ///	 ,o.c_object_parent as c_parent_object
    ///	 , o.num_int, o.num_display
    ///	 , o.caption
    ///	 , o.c_section_work
    ///	 , o.num_proekt
    ///	 , o.ldef, o.ldef1, o.ldef2, o.ldef3, o.ldef4, o.ldef5
    ///	 , o.cost_deflate, o.cost_deflate_other, o.cost_deflate_cipr
    ///	 , o.cost_deflate_other_cipr
    ///	 , o.cost_deflate_material, o.cost_deflate_machinist, o.cost_deflate_machine
    ///	 , ISNULL(O. [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string DSObjects {
      get {
        // An ALTER PROCEDURE with the same @c_ds default of 0 as DSNotUsedObjects.
        return ResourceManager.GetString("DSObjects", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на SELECT CAPTION as Explcategories, CATEGORY_VALUE
    ///FROM D_CATEGORY_VALUES WHERE C_CATEGORY = @c_category.
    /// </summary>
    internal static string ExplCategoriesKeys {
      get {
        // Needs @c_category and returns the caption under the column name Explcategories.
        return ResourceManager.GetString("ExplCategoriesKeys", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[GEN_CONTRACTS]
    ///AS
    ///SELECT
    ///[c_object]
    ///,[c_object_parent] as c_parent_object
    ///, NUM_INT, NUM_DISPLAY
    ///, CAPTION
    ///FROM D_OBJECT
    ///
    ///WHERE	(MARKER_KIND_1=10 AND IN_YEAR=1) 
    ///		OR MARKER_KIND = 2
    ///ORDER BY NUM_INDEX.
    /// </summary>
    internal static string GenContracts {
      get {
        // An ALTER PROCEDURE with no parameters. Rows come ordered by NUM_INDEX.
        return ResourceManager.GetString("GenContracts", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на SELECT * FROM
    ///(
    ///	(SELECT CONVERT(uniqueidentifier,unique_code) FROM D_VIEW_USER
    ///		INNER JOIN D_USER_JOIN_SMETA
    ///	ON D_VIEW_USER.C_USER = D_USER_JOIN_SMETA.C_USER AND D_VIEW_USER.KIND = D_USER_JOIN_SMETA.KIND
    ///	WHERE D_VIEW_USER.C_USER = @c_user AND D_VIEW_USER.KIND = @kind
    ///	)
    ///) AS getTable
    ///,(
    ///	SELECT CONVERT (uniqueidentifier,unique_code) FROM
    ///	D_VIEW_USER WHERE C_USER = @c_user AND KIND = @kind
    ///) AS addTable.
    /// </summary>
    internal static string Get_ExistUserOptions {
      get {
        // Same cross-product shape as Contractors. Zero rows result when the user has no
        // D_USER_JOIN_SMETA row for @kind.
        return ResourceManager.GetString("Get_ExistUserOptions", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на IF (SELECT COUNT(C_USER_OPTIONS) FROM D_USER_OPTIONS WHERE C_USER = @C_USER) = 0
    ///	BEGIN
    ///		INSERT INTO D_USER_OPTIONS (C_USER, GRID_ROW_COUNT, GRID_DAYS_COUNT)
    ///		VALUES (@C_USER, 18, 200)
    ///	END
    ///	ELSE
    ///	BEGIN
    ///		SELECT GRID_ROW_COUNT, GRID_DAYS_COUNT, TYPE_OBJECT FROM D_USER_OPTIONS WHERE C_USER = @C_USER
    ///	END.
    /// </summary>
    internal static string Get_UserOptions {
      get {
        // On first call for a user, it inserts defaults of 18 rows and 200 days and returns no
        // result set. Only later calls return the settings row.
        return ResourceManager.GetString("Get_UserOptions", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на UPDATE    D_USER_JOIN_SMETA SET
    ///          DATABASE_NAME = @DATABASE_NAME, DATABASE_INFO = @DATABASE_INFO, DATABASE_NOTES = @DATABASE_NOTES 
    ///WHERE (C_USER = @c_user) AND (KIND = @kind) and (UNIQUE_VALUE = @unique_value).
    /// </summary>
    internal static string Insert_UserOptions {
      get {
        // Updates only an existing row matched on user, kind and unique value. Nothing is inserted
        // when no row matches.
        return ResourceManager.GetString("Insert_UserOptions", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[OBJECT_ELEMENTS_ELEMENTS] 
    ///@c_object int = null
    ///AS
    ///BEGIN
    ///create table #smeta
    ///	(
    ///		[C_SMETA] [int] NULL,
    ///		[C_OBJ_ELEMENT] [int] NULL
    ///	) 
    ///
    ///	insert into #smeta
    ///	(c_smeta,c_obj_element)
    ///	select 
    ///		c_smeta,ds.c_obj_element 
    ///	from D_SMETA as ds
    ///	where ds.C_OBJECT = @c_object
    ///	and ds.DATE_POST is not null
    ///	and ds.id_edit is null
    ///
    ///	insert into #smeta
    ///	(c_smeta,c_obj_element)
    ///	se [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string ObjectElementsElements {
      get {
        // An ALTER PROCEDURE whose @c_object defaults to null.
        return ResourceManager.GetString("ObjectElementsElements", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[OBJECT_ELEMENTS_ROADS]
    ///AS
    ///	SELECT 
    ///	 c_obj_element_road as c_obj_element
    ///	 , c_parent_obj_element_road
    ///	 , num_int, num_display, num_index, caption, caption_long
    ///	 , is_in_year
    ///	 , total_norm
    ///	 , total_cost_plan
    ///	 , total_cost_fact
    ///FROM D_OBJECT_ELEMENTS_ROAD.
    /// </summary>
    internal static string ObjectElementsRoads {
      get {
        // An ALTER PROCEDURE that returns the road element key under the alias c_obj_element.
        return ResourceManager.GetString("ObjectElementsRoads", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[PLACE_OBJ_BY_CONTRACT_ALL_OBJECTS]
    ///	@c_obj_element int = null
    ///AS
    ///BEGIN
    ///
    ///	SELECT 
    ///	c_object
    ///	, c_parent_object
    ///	, num_int
    ///	, num_display
    ///	, caption
    ///	, ldef
    ///FROM     dbo.SMETA_TO_OBJECT_ELEMENT_OBJECTS
    ///where c_obj_element = @c_obj_element;
    ///END.
    /// </summary>
    internal static string PlaceObjByContractAllObjects {
      get {
        // An ALTER PROCEDURE. @c_obj_element defaults to null, and a null compared with = matches
        // no rows.
        return ResourceManager.GetString("PlaceObjByContractAllObjects", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[PLACE_OBJ_BY_CONTRACT_CONTRACTORS]
    ///	@c_obj_element int = null
    ///AS
    ///BEGIN
    ///declare @c_contract int
    ///declare @date_begin datetime
    ///declare @date_end datetime
    ///
    ///create table #result
    ///	(
    ///		ID INT IDENTITY(1,1) NOT NULL,
    ///		[C_DOG] [int] NOT NULL,
    ///		[C_OBJ_ELEMENT] [int] NOT NULL
    ///	) 
    ///	insert into #result
    ///	(c_dog,c_obj_element)
    ///	select distinct D_DOG.C_DOG, c_obj_element
    ///	from D_CONTRACTORS_JOIN_SMETA
    ///	inner join D_SMETA
    ///	on D_CONTRACTORS_JOIN_SMETA.C_SMETA = D_SMETA.C_SMETA
    ///	inner join D_DOG 
    ///	on D_CONTRACTORS_JOIN_SMETA.C_CONTRACTOR_ [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string PlaceObjByContractContractors {
      get {
        // An ALTER PROCEDURE that collects distinct contract and element pairs into a temporary
        // table with an identity ID.
        return ResourceManager.GetString("PlaceObjByContractContractors", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[PLACE_OBJ_BY_CONTRACT_GEN_CONTRACTORS]
    ///	@c_obj_element int = null
    ///AS
    ///BEGIN
    ///
    ///create table #temp
    ///(
    ///	c_obj_element int
    ///	, c_object int
    ///)
    ///	insert into #temp
    ///	(
    ///		c_obj_element, c_object
    ///	)
    ///	select distinct c_obj_element, c_object
    ///	from D_SMETA where 
    ///	(
    ///		id_edit is null 
    ///		and DATE_POST is not null
    ///	)
    ///	and C_OBJ_ELEMENT = @c_obj_element
    ///
    ///
    ///
    ///SELECT c_object,
    ///	c_obj_element,
    ///	c_dog,
    ///	fl_shablon,
    ///[остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string PlaceObjByContractGenContractors {
      get {
        // An ALTER PROCEDURE that uses only smeta rows with DATE_POST set and id_edit null.
        return ResourceManager.GetString("PlaceObjByContractGenContractors", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[PLACE_OBJ_BY_CONTRACT_GEN_CONTRACTS]
    ///AS
    ///	SELECT 
    ///	c_object
    ///	, c_parent_object
    ///	, num_int
    ///	, num_display
    ///	, caption
    ///	, ldef
    ///FROM     dbo.SMETA_TO_OBJECT_ELEMENT_OBJECTS.
    /// </summary>
    internal static string PlaceObjByContractGenContracts {
      get {
        // An ALTER PROCEDURE with no filter. It returns every row of the view.
        return ResourceManager.GetString("PlaceObjByContractGenContracts", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[PLACE_OBJ_BY_CONTRACT_LIST_CONTRACTORS]
    ///	@c_object int = null
    ///AS
    ///BEGIN
    ///SELECT     distinct    C_DOG
    ///	, NUM_DOG_STR
    ///	, DATE_DOG
    ///	, SUBJECT_CAPTION
    ///	, AMOUNT
    ///	, PARTNER_CAPTION
    ///	, DOG_CAPTION
    /// FROM       CONTR_DOGOVOR_CALC_ITOG_RAZDEL_VIEW 
    ///WHERE     (C_OBJECT = @c_object)
    ///	AND ((OBJ_EL_LINK = 1) OR 
    ///	 (OBJ_EL_LINK = 0) AND (IS_COLLECT_OBJECT = 0) 
    ///         ) [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string PlaceObjByContractListContractors {
      get {
        // An ALTER PROCEDURE whose @c_object defaults to null.
        return ResourceManager.GetString("PlaceObjByContractListContractors", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[PLACE_OBJ_BY_CONTRACT_LIST_GEN_CONTRACTORS]
    ///	@c_object int = null
    ///AS
    ///BEGIN
    ///
    ///	SELECT 
    ///	C_DOG
    ///	, DOG_CAPTION
    ///	, NUM_DOG
    ///	, NUM_DOG_STR
    ///	, FL_SHABLON
    ///	, FL_IDENTITY
    ///	, fl_user_create
    ///	, DATE_DOG
    ///	, AMOUNT
    ///	, PARTNER_CAPTION
    ///	, KS
    ///    FROM       dbo.SMETA_TO_OBJECT_DOGOVOR
    ///	WHERE     (C_OBJECT = @c_object and fl_shablon = 1)
    ///	ORDER BY NUM_DOG.
    /// </summary>
    internal static string PlaceObjByContractListGenContractors {
      get {
        // This one selects fl_shablon = 1. PlaceObjByContractListGenContracts is the fl_shablon =
        // 0 counterpart.
        return ResourceManager.GetString("PlaceObjByContractListGenContractors", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[PLACE_OBJ_BY_CONTRACT_LIST_GEN_CONTRACTS]
    ///	@c_object int = null
    ///AS
    ///BEGIN
    ///	SELECT
    ///	 C_DOG
    ///	 , DOG_CAPTION
    ///	 , NUM_DOG
    ///	 , NUM_DOG_STR
    ///	 , FL_SHABLON
    ///	 , FL_IDENTITY
    ///	 , fl_user_create
    ///	 , DATE_DOG
    ///	 , AMOUNT
    ///	 , PARTNER_CAPTION
    ///	 , KS
    ///	FROM     dbo.SMETA_TO_OBJECT_DOGOVOR
    ///	WHERE     (C_OBJECT = @c_object and fl_shablon = 0)
    ///	ORDER BY NUM_DOG;
    ///
    ///END.
    /// </summary>
    internal static string PlaceObjByContractListGenContracts {
      get {
        // This one selects fl_shablon = 0. Both variants order by NUM_DOG.
        return ResourceManager.GetString("PlaceObjByContractListGenContracts", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[ROAD_OBJECTS_ELEMENTS]
    ///AS
    ///	SELECT
    ///	 c_obj_element_road as c_obj_element
    ///	 , c_parent_obj_element_road
    ///	 , num_int, num_display, num_index, caption, caption_long
    ///	 , is_in_year
    ///	 , total_norm
    ///	 , total_cost_plan
    ///	 , total_cost_fact
    ///FROM  dbo.D_OBJECT_ELEMENTS_ROAD.
    /// </summary>
    internal static string RoadObjectsElements {
      get {
        // Its select list matches ObjectElementsRoads, except that the table is schema-qualified.
        return ResourceManager.GetString("RoadObjectsElements", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на SELECT CONVERT(nvarchar(MAX),CONVERT(money,@row_version,1),2).
    /// </summary>
    internal static string String1 {
      get {
        // Needs @row_version and returns its text form through the same money conversion as
        // ClimatZoneKeys.
        return ResourceManager.GetString("String1", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на with cte as
    ///       (
    ///	       select c_user,kind from d_view_user
    ///	       where c_user = @c_user and kind = @kind
    ///       )
    ///       update D_USER_JOIN_SMETA
    ///       set unique_value = @unique_code
    ///       from cte
    ///       inner join D_USER_JOIN_SMETA as table_update
    ///       on cte.c_user = table_update.c_user and cte.kind = table_update.kind.
    /// </summary>
    internal static string Update_UserContractor {
      get {
        // Sets @unique_code on every D_USER_JOIN_SMETA row of the user and kind, not on just one
        // row.
        return ResourceManager.GetString("Update_UserContractor", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на UPDATE D_USER_OPTIONS 
    ///SET GRID_DAYS_COUNT = @SDays
    ///WHERE C_USER = @C_USER.
    /// </summary>
    internal static string Update_UserOptionsGridDaysCount {
      get {
        // The parameter is named @SDays and sets GRID_DAYS_COUNT for every options row of @C_USER.
        return ResourceManager.GetString("Update_UserOptionsGridDaysCount", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на UPDATE D_USER_OPTIONS 
    ///SET GRID_ROW_COUNT = @SDays
    ///WHERE C_USER = @C_USER.
    /// </summary>
    internal static string Update_UserOptionsGridRowCount {
      get {
        // This statement also takes its value from @SDays, here into GRID_ROW_COUNT. The caller
        // must bind that name.
        return ResourceManager.GetString("Update_UserOptionsGridRowCount", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на UPDATE D_USER_OPTIONS 
    ///SET TYPE_OBJECT = @Ts
    ///WHERE C_USER = @C_USER.
    /// </summary>
    internal static string Update_UserOptionsObjectType {
      get {
        // The value parameter is @Ts.
        return ResourceManager.GetString("Update_UserOptionsObjectType", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[ViewCiclic]
    ///	@C_CICLIC int
    ///AS
    ///	/*Главная таблица*/
    ///	SELECT 
    ///	[C_CICLIC_VIEW]
    ///	, [CAPTION]
    ///	, [KIND]
    ///	, [DATE_BEG]
    ///	, [DATE_END]
    ///	, [T_NORM]
    ///FROM [D_CICLIC_VIEW] 
    ///WHERE [C_CICLIC_VIEW] =  @C_CICLIC.
    /// </summary>
    internal static string ViewCiclic {
      get {
        // An ALTER PROCEDURE with a required @C_CICLIC.
        return ResourceManager.GetString("ViewCiclic", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[ViewCiclics]
    ///
    ///AS
    ///	/*Главная таблица*/
    ///	SELECT 
    ///	[C_CICLIC_VIEW]
    ///	, [CAPTION]
    ///	, [KIND]
    ///	, [DATE_BEG]
    ///	, [DATE_END]
    ///	, [T_NORM]
    ///FROM [D_CICLIC_VIEW] 
    ///ORDER BY [CAPTION].
    /// </summary>
    internal static string ViewCiclics {
      get {
        // An ALTER PROCEDURE with no parameters. Rows come ordered by CAPTION.
        return ResourceManager.GetString("ViewCiclics", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[WORK_RES_MACHINISTS]
    ///AS
    ///SELECT
    ///    C_WORK_RES,
    ///    C_ORGANIZATION,
    ///    K_NORM,
    ///    P_NORM,
    ///    T_GRAFIC,
    ///    C_PARENT_WORK_RES,
    ///    IS_FOLDER,
    ///    IS_SERVICE,
    ///    DATE_CREATE,
    ///    DATE_CORRECT,
    ///    CAPTION,
    ///    COST_BASE,
    ///    COST_PRICE,
    ///    C_MEASURE,
    ///    NUM_INDEX,
    ///    FULL_CAPTION_EX,
    ///    C_USER_CREATE,
    ///    C_USER_CORRECT,
    ///    LDEFW,
    ///    LDEFW1,
    ///    C_TAX_TYPE,
    ///    C_DOKUMENT_ALL,
    ///    IS_LEASING,
    ///    COST_GROUP,
    ///    COUNTRY_NAME,
    ///    NUM_GTD,
    ///    IS_BASE_PRICE_IN_CURRENCY,
    ///    KOEF_BASE_SM,
    ///    C_CRS,
    ///    C_MONEY,
    ///    FilterForUse
    ///FROM dbo.VIEW_WORK_RES_2
    ///WHERE ((IS_FOLDER = 0) OR (IS_FOLDER &gt; 1)) AND ((IS_SERVICE = 0) OR (IS_ [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string WorkResMachinists {
      get {
        // An ALTER PROCEDURE reading VIEW_WORK_RES_2. IS_FOLDER values 0 and above 1 pass the
        // filter, so only 1 is excluded.
        return ResourceManager.GetString("WorkResMachinists", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[WORK_RES_MATERIALS]
    ///AS
    ///SELECT
    ///    C_WORK_RES,
    ///    C_ORGANIZATION,
    ///    K_NORM,
    ///    P_NORM,
    ///    T_GRAFIC,
    ///    C_PARENT_WORK_RES,
    ///    IS_FOLDER,
    ///    IS_SERVICE,
    ///    DATE_CREATE,
    ///    DATE_CORRECT,
    ///    CAPTION,
    ///    COST_BASE,
    ///    COST_PRICE,
    ///    C_MEASURE,
    ///    NUM_INDEX,
    ///    FULL_CAPTION_EX,
    ///    C_USER_CREATE,
    ///    C_USER_CORRECT,
    ///    LDEFW,
    ///    LDEFW1,
    ///    C_TAX_TYPE,
    ///    C_DOKUMENT_ALL,
    ///    IS_LEASING,
    ///    COST_GROUP,
    ///    COUNTRY_NAME,
    ///    NUM_GTD,
    ///    IS_BASE_PRICE_IN_CURRENCY,
    ///    KOEF_BASE_SM,
    ///    C_CRS,
    ///    C_MONEY,
    ///    FilterForUse
    ///FROM dbo.VIEW_WORK_RES_2
    ///WHERE ((IS_FOLDER = 0) OR (IS_FOLDER &gt; 1)) AND ((IS_SERVICE = 0) OR (IS_ [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string WorkResMaterials {
      get {
        // Same view and IS_FOLDER filter as WorkResMachinists.
        return ResourceManager.GetString("WorkResMaterials", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[WORK_RES_MECHANIZMS]
    ///AS
    ///SELECT
    ///    C_WORK_RES,
    ///    C_ORGANIZATION,
    ///    K_NORM,
    ///    P_NORM,
    ///    T_GRAFIC,
    ///    C_PARENT_WORK_RES,
    ///    IS_FOLDER,
    ///    IS_SERVICE,
    ///    DATE_CREATE,
    ///    DATE_CORRECT,
    ///    CAPTION,
    ///    COST_BASE,
    ///    COST_PRICE,
    ///    C_MEASURE,
    ///    NUM_INDEX,
    ///    FULL_CAPTION_EX,
    ///    C_USER_CREATE,
    ///    C_USER_CORRECT,
    ///    LDEFW,
    ///    LDEFW1,
    ///    C_TAX_TYPE,
    ///    C_DOKUMENT_ALL,
    ///    IS_LEASING,
    ///    COST_GROUP,
    ///    COUNTRY_NAME,
    ///    NUM_GTD,
    ///    IS_BASE_PRICE_IN_CURRENCY,
    ///    CAPTION_VID,
    ///    C_MEASURE_VID,
    ///    KOEF_BASE_SM,
    ///    C_CRS,
    ///    C_MONEY,
    ///    FilterForUse
    ///FROM dbo.VIEW_WORK_RES_2
    ///WHERE ((IS_FOLDER = 0) OR (IS_FOLDER &gt; 1)) AND ((IS_SERVICE = 0) OR (IS_ [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string WorkResMechanizms {
      get {
        // Same view and filter, with CAPTION_VID and C_MEASURE_VID as extra columns.
        return ResourceManager.GetString("WorkResMechanizms", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[WORK_RES_WORKERS]
    ///AS
    ///SELECT
    ///    C_WORK_RES,
    ///    C_ORGANIZATION,
    ///    K_NORM,
    ///    P_NORM,
    ///    T_GRAFIC,
    ///    C_PARENT_WORK_RES,
    ///    IS_FOLDER,
    ///    IS_SERVICE,
    ///    DATE_CREATE,
    ///    DATE_CORRECT,
    ///    CAPTION,
    ///    COST_BASE,
    ///    COST_PRICE,
    ///    C_MEASURE,
    ///    NUM_INDEX,
    ///    FULL_CAPTION_EX,
    ///    C_USER_CREATE,
    ///    C_USER_CORRECT,
    ///    LDEFW,
    ///    LDEFW1,
    ///    C_TAX_TYPE,
    ///    C_DOKUMENT_ALL,
    ///    IS_LEASING,
    ///    COST_GROUP,
    ///    COUNTRY_NAME,
    ///    NUM_GTD,
    ///    IS_BASE_PRICE_IN_CURRENCY,
    ///    KOEF_BASE_SM,
    ///    C_CRS,
    ///    C_MONEY,
    ///    FilterForUse
    ///FROM dbo.VIEW_WORK_RES_2
    ///WHERE ((IS_FOLDER = 0) OR (IS_FOLDER &gt; 1)) AND ((IS_SERVICE = 0) OR (IS_ [остаток строки не уместился]&quot;;.
    /// </summary>
    internal static string WorkResWorkers {
      get {
        // Same view and IS_FOLDER filter as the other work resource procedures.
        return ResourceManager.GetString("WorkResWorkers", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Ищет локализованную строку, похожую на ALTER PROCEDURE [dbo].[WORKS_BY_GROUP]
    ///AS
    ///SELECT
    ///   dt.*
    ///FROM (
    ///	SELECT  C_WORK_RES, 
    ///		C_PARENT_WORK_RES,
    ///		CAPTION,
    ///		CONVERT(bit, 0) as to_bottom
    ///	FROM D_WORK_RES 
    ///	WHERE IS_FOLDER = 1
    ///		AND C_WORK_RES &gt;0 
    ///
    ///	UNION ALL
    ///
    ///	SELECT  c_work_res, 
    ///		NULL,
    ///		CAPTION,
    ///		CONVERT(bit, 1) as to_bottom 
    ///	FROM D_WORK_RES WHERE IS_FOLDER = 0 
    ///AND C_WORK_RES &gt;0 ) as dt
    ///	ORDER BY dt.to_bottom, dt.c_parent_work_res, dt.caption.
    /// </summary>
    internal static string WorksByGroup {
      get {
        // Folders come first (to_bottom 0), then leaf rows with a NULL parent (to_bottom 1). Only
        // positive C_WORK_RES keys are included.
        return ResourceManager.GetString("WorksByGroup", resourceCulture);
      }
    }
  }
}
