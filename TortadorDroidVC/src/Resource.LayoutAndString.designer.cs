#pragma warning disable 1591

namespace Tortador.DroidVC {
	
	
	public partial class Resource {
		
		public class Layout {
			
			public const int abc_action_bar_title_item = 2131427328;
			
			public const int abc_action_bar_up_container = 2131427329;
			
			public const int abc_action_menu_item_layout = 2131427330;
			
			public const int abc_action_menu_layout = 2131427331;
			
			public const int abc_action_mode_bar = 2131427332;
			
			public const int abc_action_mode_close_item_material = 2131427333;
			
			public const int abc_activity_chooser_view = 2131427334;
			
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			public const int abc_alert_dialog_material = 2131427337;
			
			public const int abc_alert_dialog_title_material = 2131427338;
			
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			public const int abc_dialog_title_material = 2131427340;
			
			public const int abc_expanded_menu_layout = 2131427341;
			
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			public const int abc_list_menu_item_icon = 2131427343;
			
			public const int abc_list_menu_item_layout = 2131427344;
			
			public const int abc_list_menu_item_radio = 2131427345;
			
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			public const int abc_popup_menu_item_layout = 2131427347;
			
			public const int abc_screen_content_include = 2131427348;
			
			public const int abc_screen_simple = 2131427349;
			
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			public const int abc_screen_toolbar = 2131427351;
			
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			public const int abc_search_view = 2131427353;
			
			public const int abc_select_dialog_material = 2131427354;
			
			public const int abc_tooltip = 2131427355;
			
			public const int AddMenu = 2131427356;
			
			public const int BarcodeScanOverlay = 2131427357;
			
			public const int bottom_mainmenu = 2131427358;
			
			public const int bottom_menu_damage_add = 2131427359;
			
			public const int bottom_menu_detect = 2131427360;
			
			public const int bottom_menu_image_show = 2131427361;
			
			public const int bottom_menu_list_uni = 2131427362;
			
			public const int bottom_menu_manual = 2131427363;
			
			public const int bottom_menu_points = 2131427364;
			
			public const int bottom_menu_stock_detect = 2131427365;
			
			public const int browser_actions_context_menu_page = 2131427366;
			
			public const int browser_actions_context_menu_row = 2131427367;
			
			public const int CodeList = 2131427368;
			
			public const int Codes = 2131427369;
			
			public const int CustomCamera = 2131427370;
			
			public const int Damage = 2131427371;
			
			public const int DamageDiagram = 2131427372;
			
			public const int design_bottom_navigation_item = 2131427373;
			
			public const int design_bottom_sheet_dialog = 2131427374;
			
			public const int design_layout_snackbar = 2131427375;
			
			public const int design_layout_snackbar_include = 2131427376;
			
			public const int design_layout_tab_icon = 2131427377;
			
			public const int design_layout_tab_text = 2131427378;
			
			public const int design_menu_item_action_area = 2131427379;
			
			public const int design_navigation_item = 2131427380;
			
			public const int design_navigation_item_header = 2131427381;
			
			public const int design_navigation_item_separator = 2131427382;
			
			public const int design_navigation_item_subheader = 2131427383;
			
			public const int design_navigation_menu = 2131427384;
			
			public const int design_navigation_menu_item = 2131427385;
			
			public const int design_text_input_password_icon = 2131427386;
			
			public const int Details = 2131427387;
			
			public const int Entry_ParkingView = 2131427429;
			
			public const int Fuel = 2131427388;
			
			public const int GridItem = 2131427430;
			
			public const int GridViewLayout = 2131427389;
			
			public const int listrow_section = 2131427431;
			
			public const int loading = 2131427390;
			
			public const int loadingimage = 2131427391;
			
			public const int loadingprogress = 2131427392;
			
			public const int Login = 2131427393;
			
			public const int Main = 2131427394;
			
			public const int mtrl_layout_snackbar = 2131427395;
			
			public const int mtrl_layout_snackbar_include = 2131427396;
			
			public const int notification_action = 2131427397;
			
			public const int notification_action_tombstone = 2131427398;
			
			public const int notification_media_action = 2131427399;
			
			public const int notification_media_cancel_action = 2131427400;
			
			public const int notification_template_big_media = 2131427401;
			
			public const int notification_template_big_media_custom = 2131427402;
			
			public const int notification_template_big_media_narrow = 2131427403;
			
			public const int notification_template_big_media_narrow_custom = 2131427404;
			
			public const int notification_template_custom_big = 2131427405;
			
			public const int notification_template_icon_group = 2131427406;
			
			public const int notification_template_lines_media = 2131427407;
			
			public const int notification_template_media = 2131427408;
			
			public const int notification_template_media_custom = 2131427409;
			
			public const int notification_template_part_chronometer = 2131427410;
			
			public const int notification_template_part_time = 2131427411;
			
			public const int Ocr = 2131427412;
			
			public const int ParkingBay = 2131427413;
			
			public const int Pending = 2131427414;
			
			public const int PendingActivity = 2131427432;
			
			public const int PendingList = 2131427415;
			
			public const int pending_details = 2131427433;
			
			public const int pending_list = 2131427434;
			
			public const int PointsList = 2131427416;
			
			public const int select_dialog_item_material = 2131427417;
			
			public const int select_dialog_multichoice_material = 2131427418;
			
			public const int select_dialog_singlechoice_material = 2131427419;
			
			public const int ServiceList = 2131427420;
			
			public const int SignaturePad = 2131427422;
			
			public const int signature_pad_layout = 2131427421;
			
			public const int SplashScreen = 2131427423;
			
			public const int support_simple_spinner_dropdown_item = 2131427424;
			
			public const int VehicleAdd = 2131427425;
			
			public const int VehicleConfirm = 2131427426;
			
			public const int vehicle_add = 2131427435;
			
			public const int vehicle_confirm = 2131427436;
			
			public const int zxingscanneractivitylayout = 2131427427;
			
			public const int zxingscannerfragmentlayout = 2131427428;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			public const int abc_action_bar_home_description = 2131492878;
			
			public const int abc_action_bar_up_description = 2131492879;
			
			public const int abc_action_menu_overflow_description = 2131492880;
			
			public const int abc_action_mode_done = 2131492881;
			
			public const int abc_activitychooserview_choose_application = 2131492883;
			
			public const int abc_activity_chooser_view_see_all = 2131492882;
			
			public const int abc_capital_off = 2131492884;
			
			public const int abc_capital_on = 2131492885;
			
			public const int abc_font_family_body_1_material = 2131492886;
			
			public const int abc_font_family_body_2_material = 2131492887;
			
			public const int abc_font_family_button_material = 2131492888;
			
			public const int abc_font_family_caption_material = 2131492889;
			
			public const int abc_font_family_display_1_material = 2131492890;
			
			public const int abc_font_family_display_2_material = 2131492891;
			
			public const int abc_font_family_display_3_material = 2131492892;
			
			public const int abc_font_family_display_4_material = 2131492893;
			
			public const int abc_font_family_headline_material = 2131492894;
			
			public const int abc_font_family_menu_material = 2131492895;
			
			public const int abc_font_family_subhead_material = 2131492896;
			
			public const int abc_font_family_title_material = 2131492897;
			
			public const int abc_menu_alt_shortcut_label = 2131492898;
			
			public const int abc_menu_ctrl_shortcut_label = 2131492899;
			
			public const int abc_menu_delete_shortcut_label = 2131492900;
			
			public const int abc_menu_enter_shortcut_label = 2131492901;
			
			public const int abc_menu_function_shortcut_label = 2131492902;
			
			public const int abc_menu_meta_shortcut_label = 2131492903;
			
			public const int abc_menu_shift_shortcut_label = 2131492904;
			
			public const int abc_menu_space_shortcut_label = 2131492905;
			
			public const int abc_menu_sym_shortcut_label = 2131492906;
			
			public const int abc_prepend_shortcut_label = 2131492907;
			
			public const int abc_searchview_description_clear = 2131492909;
			
			public const int abc_searchview_description_query = 2131492910;
			
			public const int abc_searchview_description_search = 2131492911;
			
			public const int abc_searchview_description_submit = 2131492912;
			
			public const int abc_searchview_description_voice = 2131492913;
			
			public const int abc_search_hint = 2131492908;
			
			public const int abc_shareactionprovider_share_with = 2131492914;
			
			public const int abc_shareactionprovider_share_with_application = 2131492915;
			
			public const int abc_toolbar_collapse_description = 2131492916;
			
			public const int Action = 2131492864;
			
			public const int action_settings = 2131492917;
			
			public const int adblue = 2131492918;
			
			public const int @add = 2131492919;
			
			public const int AddImage = 2131492865;
			
			public const int addimages = 2131492920;
			
			public const int appbar_scrolling_view_behavior = 2131492922;
			
			public const int app_name = 2131492921;
			
			public const int bottom_sheet_behavior = 2131492923;
			
			public const int btnhistory = 2131492924;
			
			public const int btnlookup = 2131492925;
			
			public const int cancel = 2131492926;
			
			public const int carreg = 2131492927;
			
			public const int carregnotfound = 2131492928;
			
			public const int character_counter_content_description = 2131492929;
			
			public const int character_counter_pattern = 2131492930;
			
			public const int Chip = 2131492866;
			
			public const int clickreg = 2131492931;
			
			public const int Close = 2131492867;
			
			public const int comment = 2131492933;
			
			public const int common_google_play_services_unknown_issue = 2131492934;
			
			public const int complete = 2131492935;
			
			public const int com_crashlytics_android_build_id = 2131492932;
			
			public const int customer = 2131492936;
			
			public const int default_web_client_id = 2131492937;
			
			public const int Delete = 2131492868;
			
			public const int DeleteImage = 2131492869;
			
			public const int Dent = 2131492870;
			
			public const int detectnumberplate = 2131492938;
			
			public const int diesel = 2131492939;
			
			public const int enterreg = 2131492940;
			
			public const int errornodata = 2131492941;
			
			public const int fab_transformation_scrim_behavior = 2131492942;
			
			public const int fab_transformation_sheet_behavior = 2131492943;
			
			public const int firebase_database_url = 2131492944;
			
			public const int fuel = 2131492945;
			
			public const int gcm_defaultSenderId = 2131492946;
			
			public const int google_api_key = 2131492947;
			
			public const int google_app_id = 2131492948;
			
			public const int google_crash_reporting_api_key = 2131492949;
			
			public const int google_storage_bucket = 2131492950;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131492951;
			
			public const int ImageDeleted = 2131492871;
			
			public const int information = 2131492952;
			
			public const int lbl_makeError = 2131493004;
			
			public const int lbl_modelError = 2131493005;
			
			public const int lbl_registrationError = 2131493006;
			
			public const int library_name = 2131492953;
			
			public const int login = 2131492954;
			
			public const int login_button = 2131493007;
			
			public const int make = 2131492955;
			
			public const int manualentry = 2131492956;
			
			public const int menu = 2131492957;
			
			public const int mileage = 2131492958;
			
			public const int model = 2131492959;
			
			public const int msgCloseDialog = 2131493008;
			
			public const int msgDeleted = 2131493009;
			
			public const int msgMoreOption = 2131493010;
			
			public const int mtrl_chip_close_icon_content_description = 2131492960;
			
			public const int note = 2131492961;
			
			public const int oil = 2131492962;
			
			public const int Other = 2131492872;
			
			public const int parkingbay = 2131492963;
			
			public const int parking_ask = 2131493011;
			
			public const int password = 2131492964;
			
			public const int password_toggle_content_description = 2131492965;
			
			public const int path_password_eye = 2131492966;
			
			public const int path_password_eye_mask_strike_through = 2131492967;
			
			public const int path_password_eye_mask_visible = 2131492968;
			
			public const int path_password_strike_through = 2131492969;
			
			public const int pending = 2131492970;
			
			public const int petrol = 2131492971;
			
			public const int pleaseselect = 2131492972;
			
			public const int pleaseSelect = 2131493012;
			
			public const int pleasesign = 2131492973;
			
			public const int pleaseTryAgain = 2131493013;
			
			public const int pleasewait = 2131492974;
			
			public const int PleaseWait = 2131493014;
			
			public const int project_id = 2131492975;
			
			public const int regfound = 2131492976;
			
			public const int rescan = 2131492977;
			
			public const int Save = 2131492873;
			
			public const int scanbarcode = 2131492978;
			
			public const int scanplateagain = 2131492979;
			
			public const int Scratch = 2131492874;
			
			public const int Scuff = 2131492875;
			
			public const int search = 2131492980;
			
			public const int search_menu_title = 2131492981;
			
			public const int selectcarreg = 2131492983;
			
			public const int selectcode = 2131492984;
			
			public const int selectcustomer = 2131492985;
			
			public const int selectDamageType = 2131492982;
			
			public const int selectdetails = 2131492986;
			
			public const int selectfuel = 2131492987;
			
			public const int selectmake = 2131492988;
			
			public const int selectmodel = 2131492989;
			
			public const int selectonecode = 2131492990;
			
			public const int selectparking = 2131492991;
			
			public const int selectparkingarea = 2131492992;
			
			public const int select_parking_error = 2131493015;
			
			public const int select_parking_label = 2131493016;
			
			public const int signature_pad_caption_text = 2131492993;
			
			public const int signature_pad_clear_label_text = 2131492994;
			
			public const int signature_pad_prompt_text = 2131492995;
			
			public const int signin = 2131492996;
			
			public const int status_bar_notification_info_overflow = 2131492997;
			
			public const int takeimageq = 2131492998;
			
			public const int titleDelete = 2131493017;
			
			public const int Upload = 2131492876;
			
			public const int username = 2131492999;
			
			public const int vehicleAdd_customerError = 2131493018;
			
			public const int vehiclecheck = 2131493000;
			
			public const int ViewImages = 2131492877;
			
			public const int vin = 2131493001;
			
			public const int wantaddvehicle = 2131493002;
			
			public const int welcome = 2131493003;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
