#pragma warning disable 1591

namespace Tortador.DroidVC {
	public partial class Resource {
		
		public class Drawable {
			
			// aapt resource value: 0x7f070006
			public const int abc_ab_share_pack_mtrl_alpha = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int abc_action_bar_item_background_material = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int abc_btn_borderless_material = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int abc_btn_check_material = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int abc_btn_check_to_on_mtrl_000 = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int abc_btn_check_to_on_mtrl_015 = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int abc_btn_colored_material = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int abc_btn_default_mtrl_shape = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int abc_btn_radio_material = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int abc_btn_radio_to_on_mtrl_000 = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int abc_btn_radio_to_on_mtrl_015 = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int abc_cab_background_internal_bg = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int abc_cab_background_top_material = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int abc_cab_background_top_mtrl_alpha = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int abc_control_background_material = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int abc_dialog_material_background = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int abc_edit_text_material = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int abc_ic_ab_back_material = 2131165209;
			
			// aapt resource value: 0x7f07001a
			public const int abc_ic_arrow_drop_right_black_24dp = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int abc_ic_clear_material = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int abc_ic_go_search_api_material = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int abc_ic_menu_cut_mtrl_alpha = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int abc_ic_menu_overflow_material = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int abc_ic_menu_share_mtrl_alpha = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int abc_ic_search_api_material = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int abc_ic_star_black_16dp = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int abc_ic_star_black_36dp = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int abc_ic_star_black_48dp = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int abc_ic_star_half_black_16dp = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int abc_ic_star_half_black_36dp = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int abc_ic_star_half_black_48dp = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int abc_ic_voice_search_api_material = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int abc_item_background_holo_dark = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int abc_item_background_holo_light = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int abc_list_divider_material = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int abc_list_divider_mtrl_alpha = 2131165231;
			
			// aapt resource value: 0x7f070030
			public const int abc_list_focused_holo = 2131165232;
			
			// aapt resource value: 0x7f070031
			public const int abc_list_longpressed_holo = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int abc_list_pressed_holo_dark = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int abc_list_pressed_holo_light = 2131165235;
			
			// aapt resource value: 0x7f070034
			public const int abc_list_selector_background_transition_holo_dark = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int abc_list_selector_background_transition_holo_light = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int abc_list_selector_disabled_holo_dark = 2131165238;
			
			// aapt resource value: 0x7f070037
			public const int abc_list_selector_disabled_holo_light = 2131165239;
			
			// aapt resource value: 0x7f070038
			public const int abc_list_selector_holo_dark = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int abc_list_selector_holo_light = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int abc_popup_background_mtrl_mult = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int abc_ratingbar_indicator_material = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int abc_ratingbar_material = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int abc_ratingbar_small_material = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int abc_scrubber_control_off_mtrl_alpha = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int abc_scrubber_primary_mtrl_alpha = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int abc_scrubber_track_mtrl_alpha = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int abc_seekbar_thumb_material = 2131165252;
			
			// aapt resource value: 0x7f070045
			public const int abc_seekbar_tick_mark_material = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int abc_seekbar_track_material = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int abc_spinner_mtrl_am_alpha = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int abc_spinner_textfield_background_material = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int abc_switch_thumb_material = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int abc_switch_track_mtrl_alpha = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int abc_tab_indicator_material = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public const int abc_tab_indicator_mtrl_alpha = 2131165260;
			
			// aapt resource value: 0x7f070054
			public const int abc_textfield_activated_mtrl_alpha = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int abc_textfield_default_mtrl_alpha = 2131165269;
			
			// aapt resource value: 0x7f070056
			public const int abc_textfield_search_activated_mtrl_alpha = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int abc_textfield_search_default_mtrl_alpha = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int abc_textfield_search_material = 2131165272;
			
			// aapt resource value: 0x7f07004d
			public const int abc_text_cursor_material = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int abc_text_select_handle_left_mtrl_dark = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int abc_text_select_handle_left_mtrl_light = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int abc_text_select_handle_middle_mtrl_dark = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int abc_text_select_handle_middle_mtrl_light = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int abc_text_select_handle_right_mtrl_dark = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int abc_text_select_handle_right_mtrl_light = 2131165267;
			
			// aapt resource value: 0x7f070059
			public const int abc_vector_test = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int accept_icon = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int activity_icon = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public const int add_icon = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int aim4_icon = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int aim5_icon = 2131165278;
			
			// aapt resource value: 0x7f070060
			public const int arrow_down = 2131165280;
			
			// aapt resource value: 0x7f07005f
			public const int arro_right_icon = 2131165279;
			
			// aapt resource value: 0x7f070061
			public const int avd_hide_password = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int avd_show_password = 2131165282;
			
			// aapt resource value: 0x7f070063
			public const int back = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int back_icon = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int bg = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int bg2 = 2131165286;
			
			// aapt resource value: 0x7f070067
			public const int bg_circle = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int bg_circle2 = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int bg_circle3 = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int bg_header_min = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public const int bg_views = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public const int border = 2131165292;
			
			// aapt resource value: 0x7f07006d
			public const int border_grey = 2131165293;
			
			// aapt resource value: 0x7f07011c
			public const int brokenImage = 2131165468;
			
			// aapt resource value: 0x7f07006e
			public const int ButtonStates = 2131165294;
			
			// aapt resource value: 0x7f07006f
			public const int ButtonStatesGreen = 2131165295;
			
			// aapt resource value: 0x7f070070
			public const int ButtonStatesRed = 2131165296;
			
			// aapt resource value: 0x7f070071
			public const int ButtonStatesWhite = 2131165297;
			
			// aapt resource value: 0x7f070072
			public const int ButtonStatesYellow = 2131165298;
			
			// aapt resource value: 0x7f070074
			public const int calendar_icon = 2131165300;
			
			// aapt resource value: 0x7f070073
			public const int cal_icon = 2131165299;
			
			// aapt resource value: 0x7f070075
			public const int camera_circle_icon = 2131165301;
			
			// aapt resource value: 0x7f070076
			public const int camera_icon = 2131165302;
			
			// aapt resource value: 0x7f070077
			public const int camera_small_icon = 2131165303;
			
			// aapt resource value: 0x7f07011d
			public const int camera_take_photo = 2131165469;
			
			// aapt resource value: 0x7f070078
			public const int cancel_icon = 2131165304;
			
			// aapt resource value: 0x7f07007d
			public const int carwash_icon = 2131165309;
			
			// aapt resource value: 0x7f070079
			public const int car_check_icon = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public const int car_icon = 2131165306;
			
			// aapt resource value: 0x7f07007b
			public const int car_loader = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int car_lookup = 2131165308;
			
			// aapt resource value: 0x7f07007e
			public const int circle_icon_empty = 2131165310;
			
			// aapt resource value: 0x7f07007f
			public const int circle_icon_tick = 2131165311;
			
			// aapt resource value: 0x7f070080
			public const int cpl2_icon = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int cpl3_icon = 2131165313;
			
			// aapt resource value: 0x7f070082
			public const int cpl_icon = 2131165314;
			
			// aapt resource value: 0x7f070083
			public const int cpl_task_icon = 2131165315;
			
			// aapt resource value: 0x7f070086
			public const int damageDiagram = 2131165318;
			
			// aapt resource value: 0x7f070084
			public const int damage_icon = 2131165316;
			
			// aapt resource value: 0x7f070085
			public const int damage_icon_menu = 2131165317;
			
			// aapt resource value: 0x7f070087
			public const int ddl_drop = 2131165319;
			
			// aapt resource value: 0x7f070088
			public const int ddl_icon = 2131165320;
			
			// aapt resource value: 0x7f070089
			public const int delete = 2131165321;
			
			// aapt resource value: 0x7f07008a
			public const int design_bottom_navigation_item_background = 2131165322;
			
			// aapt resource value: 0x7f07008b
			public const int design_fab_background = 2131165323;
			
			// aapt resource value: 0x7f07008c
			public const int design_ic_visibility = 2131165324;
			
			// aapt resource value: 0x7f07008d
			public const int design_ic_visibility_off = 2131165325;
			
			// aapt resource value: 0x7f07008e
			public const int design_password_eye = 2131165326;
			
			// aapt resource value: 0x7f07008f
			public const int design_snackbar_background = 2131165327;
			
			// aapt resource value: 0x7f070090
			public const int details_car_over = 2131165328;
			
			// aapt resource value: 0x7f070091
			public const int details_car_overf = 2131165329;
			
			// aapt resource value: 0x7f070092
			public const int details_car_overt = 2131165330;
			
			// aapt resource value: 0x7f070093
			public const int details_icon = 2131165331;
			
			// aapt resource value: 0x7f070095
			public const int EditTextStyle = 2131165333;
			
			// aapt resource value: 0x7f070096
			public const int EditTextStyleReg = 2131165334;
			
			// aapt resource value: 0x7f070097
			public const int EditTextStyleReg_selector = 2131165335;
			
			// aapt resource value: 0x7f070094
			public const int edit_icon = 2131165332;
			
			// aapt resource value: 0x7f070098
			public const int empty_icon_green = 2131165336;
			
			// aapt resource value: 0x7f070099
			public const int empty_icon_red = 2131165337;
			
			// aapt resource value: 0x7f07009a
			public const int empty_icon_white = 2131165338;
			
			// aapt resource value: 0x7f07011e
			public const int errorsad = 2131165470;
			
			// aapt resource value: 0x7f07009b
			public const int error_icon = 2131165339;
			
			// aapt resource value: 0x7f07009c
			public const int fab_shadow = 2131165340;
			
			// aapt resource value: 0x7f07009d
			public const int fab_shadow_mini = 2131165341;
			
			// aapt resource value: 0x7f07009e
			public const int fleet_icon = 2131165342;
			
			// aapt resource value: 0x7f07009f
			public const int fleet_icon2 = 2131165343;
			
			// aapt resource value: 0x7f0700a0
			public const int fleet_icon3 = 2131165344;
			
			// aapt resource value: 0x7f0700a1
			public const int green_button = 2131165345;
			
			// aapt resource value: 0x7f0700a2
			public const int green_button_pressed = 2131165346;
			
			// aapt resource value: 0x7f0700a3
			public const int green_button_r = 2131165347;
			
			// aapt resource value: 0x7f0700a4
			public const int green_button_r_pressed = 2131165348;
			
			// aapt resource value: 0x7f0700a5
			public const int hamumer_icon = 2131165349;
			
			// aapt resource value: 0x7f0700a6
			public const int handover_icon = 2131165350;
			
			// aapt resource value: 0x7f0700a7
			public const int header1 = 2131165351;
			
			// aapt resource value: 0x7f0700a8
			public const int header_blue = 2131165352;
			
			// aapt resource value: 0x7f0700a9
			public const int ic_action_info = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public const int ic_errorstatus = 2131165354;
			
			// aapt resource value: 0x7f0700ab
			public const int ic_launcher = 2131165355;
			
			// aapt resource value: 0x7f0700ac
			public const int ic_mtrl_chip_checked_black = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public const int ic_mtrl_chip_checked_circle = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public const int ic_mtrl_chip_close_circle = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public const int ic_successstatus = 2131165359;
			
			// aapt resource value: 0x7f07011f
			public const int imgMessage = 2131165471;
			
			// aapt resource value: 0x7f070120
			public const int items_customer = 2131165472;
			
			// aapt resource value: 0x7f0700b0
			public const int labour_icon = 2131165360;
			
			// aapt resource value: 0x7f0700b1
			public const int layout_bg_btn_edit = 2131165361;
			
			// aapt resource value: 0x7f0700b2
			public const int layout_bg_btn_save = 2131165362;
			
			// aapt resource value: 0x7f0700b3
			public const int loader_squares = 2131165363;
			
			// aapt resource value: 0x7f0700b4
			public const int loading = 2131165364;
			
			// aapt resource value: 0x7f0700b5
			public const int Login = 2131165365;
			
			// aapt resource value: 0x7f0700bd
			public const int Loginv1 = 2131165373;
			
			// aapt resource value: 0x7f0700be
			public const int Loginv2 = 2131165374;
			
			// aapt resource value: 0x7f0700bf
			public const int Loginv3 = 2131165375;
			
			// aapt resource value: 0x7f0700b6
			public const int Login_bg = 2131165366;
			
			// aapt resource value: 0x7f0700b7
			public const int login_button = 2131165367;
			
			// aapt resource value: 0x7f0700b8
			public const int login_button2 = 2131165368;
			
			// aapt resource value: 0x7f0700b9
			public const int login_button2_pressed = 2131165369;
			
			// aapt resource value: 0x7f0700ba
			public const int login_button_pressed = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public const int login_gradient = 2131165371;
			
			// aapt resource value: 0x7f0700bc
			public const int login_input = 2131165372;
			
			// aapt resource value: 0x7f0700c0
			public const int logo = 2131165376;
			
			// aapt resource value: 0x7f0700c1
			public const int logo2 = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public const int logo3 = 2131165378;
			
			// aapt resource value: 0x7f0700c3
			public const int logo4 = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public const int logo5 = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public const int logout_icon = 2131165381;
			
			// aapt resource value: 0x7f0700c6
			public const int marker_green = 2131165382;
			
			// aapt resource value: 0x7f0700c7
			public const int marker_red = 2131165383;
			
			// aapt resource value: 0x7f0700c8
			public const int menu_icon = 2131165384;
			
			// aapt resource value: 0x7f070121
			public const int montageImage = 2131165473;
			
			// aapt resource value: 0x7f0700c9
			public const int movements_icon = 2131165385;
			
			// aapt resource value: 0x7f0700ca
			public const int mtrl_snackbar_background = 2131165386;
			
			// aapt resource value: 0x7f0700cb
			public const int mtrl_tabs_default_indicator = 2131165387;
			
			// aapt resource value: 0x7f0700cd
			public const int navigation_empty_icon = 2131165389;
			
			// aapt resource value: 0x7f0700cc
			public const int nav_items_colors = 2131165388;
			
			// aapt resource value: 0x7f0700cf
			public const int notification_action_background = 2131165391;
			
			// aapt resource value: 0x7f0700d0
			public const int notification_bg = 2131165392;
			
			// aapt resource value: 0x7f0700d1
			public const int notification_bg_low = 2131165393;
			
			// aapt resource value: 0x7f0700d2
			public const int notification_bg_low_normal = 2131165394;
			
			// aapt resource value: 0x7f0700d3
			public const int notification_bg_low_pressed = 2131165395;
			
			// aapt resource value: 0x7f0700d4
			public const int notification_bg_normal = 2131165396;
			
			// aapt resource value: 0x7f0700d5
			public const int notification_bg_normal_pressed = 2131165397;
			
			// aapt resource value: 0x7f0700d6
			public const int notification_icon_background = 2131165398;
			
			// aapt resource value: 0x7f0700d7
			public const int notification_template_icon_bg = 2131165399;
			
			// aapt resource value: 0x7f0700d8
			public const int notification_template_icon_low_bg = 2131165400;
			
			// aapt resource value: 0x7f0700d9
			public const int notification_tile_bg = 2131165401;
			
			// aapt resource value: 0x7f0700da
			public const int notify_panel_notification_icon_bg = 2131165402;
			
			// aapt resource value: 0x7f0700ce
			public const int no_icon_nook = 2131165390;
			
			// aapt resource value: 0x7f0700db
			public const int overlay = 2131165403;
			
			// aapt resource value: 0x7f0700dc
			public const int pencil_circle_icon = 2131165404;
			
			// aapt resource value: 0x7f0700dd
			public const int phone_horizontal = 2131165405;
			
			// aapt resource value: 0x7f0700de
			public const int phone_vertical = 2131165406;
			
			// aapt resource value: 0x7f0700df
			public const int photo_circle_icon = 2131165407;
			
			// aapt resource value: 0x7f070122
			public const int picker_item = 2131165474;
			
			// aapt resource value: 0x7f0700e0
			public const int plate_overlay = 2131165408;
			
			// aapt resource value: 0x7f0700e1
			public const int plus_icon = 2131165409;
			
			// aapt resource value: 0x7f0700e2
			public const int plus_icon1 = 2131165410;
			
			// aapt resource value: 0x7f0700e3
			public const int plus_icon2 = 2131165411;
			
			// aapt resource value: 0x7f0700e4
			public const int plus_icon_square = 2131165412;
			
			// aapt resource value: 0x7f070123
			public const int polomImage = 2131165475;
			
			// aapt resource value: 0x7f0700e5
			public const int preloader = 2131165413;
			
			// aapt resource value: 0x7f0700e6
			public const int preloader_wheel = 2131165414;
			
			// aapt resource value: 0x7f070124
			public const int problem = 2131165476;
			
			// aapt resource value: 0x7f0700e8
			public const int question_icon = 2131165416;
			
			// aapt resource value: 0x7f0700e7
			public const int q_icon = 2131165415;
			
			// aapt resource value: 0x7f0700ea
			public const int recording = 2131165418;
			
			// aapt resource value: 0x7f0700e9
			public const int record_icon = 2131165417;
			
			// aapt resource value: 0x7f0700eb
			public const int red_button = 2131165419;
			
			// aapt resource value: 0x7f0700ec
			public const int red_button_pressed = 2131165420;
			
			// aapt resource value: 0x7f0700ed
			public const int red_button_r = 2131165421;
			
			// aapt resource value: 0x7f0700ee
			public const int red_button_r_pressed = 2131165422;
			
			// aapt resource value: 0x7f0700ef
			public const int refresh_icon = 2131165423;
			
			// aapt resource value: 0x7f0700f0
			public const int roundedbg = 2131165424;
			
			// aapt resource value: 0x7f0700f1
			public const int roundedbgdark = 2131165425;
			
			// aapt resource value: 0x7f0700f2
			public const int route_icon = 2131165426;
			
			// aapt resource value: 0x7f0700f3
			public const int sad = 2131165427;
			
			// aapt resource value: 0x7f0700f4
			public const int sad_icon = 2131165428;
			
			// aapt resource value: 0x7f0700f5
			public const int save_icon = 2131165429;
			
			// aapt resource value: 0x7f0700f6
			public const int search_circle_icon = 2131165430;
			
			// aapt resource value: 0x7f0700f7
			public const int SeekBarCustom = 2131165431;
			
			// aapt resource value: 0x7f0700f8
			public const int Shoot = 2131165432;
			
			// aapt resource value: 0x7f0700f9
			public const int signature_icon = 2131165433;
			
			// aapt resource value: 0x7f0700fa
			public const int signature_pad_background = 2131165434;
			
			// aapt resource value: 0x7f0700fb
			public const int signup_button = 2131165435;
			
			// aapt resource value: 0x7f0700fc
			public const int signup_button_pressed = 2131165436;
			
			// aapt resource value: 0x7f0700fd
			public const int spinner_custom_reg = 2131165437;
			
			// aapt resource value: 0x7f0700fe
			public const int spinner_dropdown = 2131165438;
			
			// aapt resource value: 0x7f0700ff
			public const int spinner_item_border = 2131165439;
			
			// aapt resource value: 0x7f070100
			public const int stock_icon = 2131165440;
			
			// aapt resource value: 0x7f070101
			public const int stock_icon2 = 2131165441;
			
			// aapt resource value: 0x7f070102
			public const int stock_icon3 = 2131165442;
			
			// aapt resource value: 0x7f070103
			public const int stock_square = 2131165443;
			
			// aapt resource value: 0x7f070104
			public const int stock_square2 = 2131165444;
			
			// aapt resource value: 0x7f070105
			public const int stock_square3 = 2131165445;
			
			// aapt resource value: 0x7f070106
			public const int stop_icon = 2131165446;
			
			// aapt resource value: 0x7f070125
			public const int successicon = 2131165477;
			
			// aapt resource value: 0x7f070107
			public const int tasks_icon = 2131165447;
			
			// aapt resource value: 0x7f070108
			public const int tasks_icon2 = 2131165448;
			
			// aapt resource value: 0x7f070109
			public const int tasks_icon3 = 2131165449;
			
			// aapt resource value: 0x7f070126
			public const int textlayout = 2131165478;
			
			// aapt resource value: 0x7f070127
			public const int tick = 2131165479;
			
			// aapt resource value: 0x7f07010a
			public const int tick_icon_white = 2131165450;
			
			// aapt resource value: 0x7f07010b
			public const int toggle_custom = 2131165451;
			
			// aapt resource value: 0x7f07010c
			public const int tooltip_frame_dark = 2131165452;
			
			// aapt resource value: 0x7f07010d
			public const int tooltip_frame_light = 2131165453;
			
			// aapt resource value: 0x7f070111
			public const int uploadprogress = 2131165457;
			
			// aapt resource value: 0x7f07010e
			public const int upload_anim = 2131165454;
			
			// aapt resource value: 0x7f07010f
			public const int upload_icon = 2131165455;
			
			// aapt resource value: 0x7f070110
			public const int upload_icon_green = 2131165456;
			
			// aapt resource value: 0x7f070112
			public const int video_small_icon = 2131165458;
			
			// aapt resource value: 0x7f070113
			public const int view_animation = 2131165459;
			
			// aapt resource value: 0x7f070114
			public const int view_small_icon = 2131165460;
			
			// aapt resource value: 0x7f070128
			public const int warning = 2131165480;
			
			// aapt resource value: 0x7f070115
			public const int worksheet_icon = 2131165461;
			
			// aapt resource value: 0x7f070116
			public const int worksheet_over = 2131165462;
			
			// aapt resource value: 0x7f070117
			public const int worksheet_over2 = 2131165463;
			
			// aapt resource value: 0x7f070118
			public const int worksheet_over3 = 2131165464;
			
			// aapt resource value: 0x7f070119
			public const int yellow_button_r = 2131165465;
			
			// aapt resource value: 0x7f07011a
			public const int yellow_button_r_pressed = 2131165466;
			
			// aapt resource value: 0x7f07011b
			public const int yes_icon_ok = 2131165467;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f08000b
			public const int action0 = 2131230731;
			
			// aapt resource value: 0x7f08001d
			public const int actions = 2131230749;
			
			// aapt resource value: 0x7f08000c
			public const int action_bar = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int action_bar_activity_content = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int action_bar_container = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int action_bar_root = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int action_bar_spinner = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int action_bar_subtitle = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int action_bar_title = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int action_container = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int action_context_bar = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int action_divider = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int action_image = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int action_menu_divider = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int action_menu_presenter = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int action_mode_bar = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int action_mode_bar_stub = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int action_mode_close_button = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int action_text = 2131230748;
			
			// aapt resource value: 0x7f08001e
			public const int activity_chooser_view_content = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int add = 2131230751;
			
			// aapt resource value: 0x7f080001
			public const int AddImage = 2131230721;
			
			// aapt resource value: 0x7f080020
			public const int alertTitle = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int all = 2131230753;
			
			// aapt resource value: 0x7f080000
			public const int ALT = 2131230720;
			
			// aapt resource value: 0x7f080022
			public const int always = 2131230754;
			
			// aapt resource value: 0x7f080133
			public const int appVersion = 2131231027;
			
			// aapt resource value: 0x7f080023
			public const int async = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int auto = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int background_image = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int beginning = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int blocking = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int bottom = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int browser_actions_header_text = 2131230761;
			
			// aapt resource value: 0x7f08002c
			public const int browser_actions_menu_items = 2131230764;
			
			// aapt resource value: 0x7f08002a
			public const int browser_actions_menu_item_icon = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int browser_actions_menu_item_text = 2131230763;
			
			// aapt resource value: 0x7f08002d
			public const int browser_actions_menu_view = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int btnAddImage = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int btnAddNewCarWash = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int btnBack = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int btnBarcodeScanner = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int btnBottomMenuStockCancel = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int btnCancel = 2131230771;
			
			// aapt resource value: 0x7f080134
			public const int btnClose = 2131231028;
			
			// aapt resource value: 0x7f080135
			public const int btnCloseImageDelete = 2131231029;
			
			// aapt resource value: 0x7f080034
			public const int btnComplete = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int btnConfirm = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int btnDatabase = 2131230774;
			
			// aapt resource value: 0x7f080038
			public const int btnDelete = 2131230776;
			
			// aapt resource value: 0x7f080037
			public const int btnDelMedia = 2131230775;
			
			// aapt resource value: 0x7f080039
			public const int btnInprogress = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int btnLink = 2131230778;
			
			// aapt resource value: 0x7f08003c
			public const int btnLogin = 2131230780;
			
			// aapt resource value: 0x7f08003b
			public const int btnLogOff = 2131230779;
			
			// aapt resource value: 0x7f08003d
			public const int btnLookup = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int btnManual = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int btnManualReg = 2131230783;
			
			// aapt resource value: 0x7f080136
			public const int btnMessageImageItem = 2131231030;
			
			// aapt resource value: 0x7f080040
			public const int btnPending = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int btnPlateRecognition = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int btnRescanNumberPlate = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int btnSave = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int btnSearch = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int btnTesting = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int btnTopMenu = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int btnUpload = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int btnViewImages = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int buttonPanel = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int cancel_action = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int caption = 2131230795;
			
			// aapt resource value: 0x7f080137
			public const int carreg = 2131231031;
			
			// aapt resource value: 0x7f08004c
			public const int cbFuel = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int center = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int center_horizontal = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int center_vertical = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int checkbox = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int chronometer = 2131230801;
			
			// aapt resource value: 0x7f080052
			public const int clear_label = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int clip_horizontal = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int clip_vertical = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int collapseActionView = 2131230805;
			
			// aapt resource value: 0x7f080056
			public const int container = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int content = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int contentFrame = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int contentPanel = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public const int coordinator = 2131230810;
			
			// aapt resource value: 0x7f080003
			public const int CreatedAt = 2131230723;
			
			// aapt resource value: 0x7f080002
			public const int CTRL = 2131230722;
			
			// aapt resource value: 0x7f08005b
			public const int custom = 2131230811;
			
			// aapt resource value: 0x7f080138
			public const int customer = 2131231032;
			
			// aapt resource value: 0x7f08005c
			public const int customPanel = 2131230812;
			
			// aapt resource value: 0x7f080139
			public const int datetime = 2131231033;
			
			// aapt resource value: 0x7f08005d
			public const int decor_content_parent = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public const int default_activity_button = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int design_bottom_sheet = 2131230815;
			
			// aapt resource value: 0x7f080060
			public const int design_menu_item_action_area = 2131230816;
			
			// aapt resource value: 0x7f080061
			public const int design_menu_item_action_area_stub = 2131230817;
			
			// aapt resource value: 0x7f080062
			public const int design_menu_item_text = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int design_navigation_view = 2131230819;
			
			// aapt resource value: 0x7f080064
			public const int disableHome = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int edit_query = 2131230821;
			
			// aapt resource value: 0x7f080066
			public const int end = 2131230822;
			
			// aapt resource value: 0x7f080067
			public const int end_padder = 2131230823;
			
			// aapt resource value: 0x7f080068
			public const int enterAlways = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int enterAlwaysCollapsed = 2131230825;
			
			// aapt resource value: 0x7f08006a
			public const int exitUntilCollapsed = 2131230826;
			
			// aapt resource value: 0x7f08006c
			public const int expanded_menu = 2131230828;
			
			// aapt resource value: 0x7f08006b
			public const int expand_activities_button = 2131230827;
			
			// aapt resource value: 0x7f08006d
			public const int fill = 2131230829;
			
			// aapt resource value: 0x7f080070
			public const int filled = 2131230832;
			
			// aapt resource value: 0x7f08006e
			public const int fill_horizontal = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int fill_vertical = 2131230831;
			
			// aapt resource value: 0x7f080071
			public const int @fixed = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int forever = 2131230834;
			
			// aapt resource value: 0x7f080004
			public const int FUNCTION = 2131230724;
			
			// aapt resource value: 0x7f080073
			public const int ghost_view = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int group_divider = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int gvImages = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int home = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int homeAsUp = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int ibType = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int icon = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int icon_group = 2131230842;
			
			// aapt resource value: 0x7f08007b
			public const int ifRoom = 2131230843;
			
			// aapt resource value: 0x7f08007c
			public const int image = 2131230844;
			
			// aapt resource value: 0x7f08007d
			public const int imageView = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public const int imageView1 = 2131230846;
			
			// aapt resource value: 0x7f08013a
			public const int imageView6 = 2131231034;
			
			// aapt resource value: 0x7f08013b
			public const int imageView7 = 2131231035;
			
			// aapt resource value: 0x7f08013c
			public const int imgBtnBack = 2131231036;
			
			// aapt resource value: 0x7f08013d
			public const int imgBtnConfirm = 2131231037;
			
			// aapt resource value: 0x7f08007f
			public const int imgLogo = 2131230847;
			
			// aapt resource value: 0x7f080080
			public const int imgView = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int info = 2131230849;
			
			// aapt resource value: 0x7f080082
			public const int italic = 2131230850;
			
			// aapt resource value: 0x7f080083
			public const int item_touch_helper_previous_elevation = 2131230851;
			
			// aapt resource value: 0x7f08013e
			public const int ivIcon = 2131231038;
			
			// aapt resource value: 0x7f080084
			public const int labeled = 2131230852;
			
			// aapt resource value: 0x7f080085
			public const int largeLabel = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int left = 2131230854;
			
			// aapt resource value: 0x7f080087
			public const int line1 = 2131230855;
			
			// aapt resource value: 0x7f080088
			public const int line3 = 2131230856;
			
			// aapt resource value: 0x7f080089
			public const int linearLayout1 = 2131230857;
			
			// aapt resource value: 0x7f08008a
			public const int linearLayout2 = 2131230858;
			
			// aapt resource value: 0x7f08008b
			public const int listMode = 2131230859;
			
			// aapt resource value: 0x7f08013f
			public const int listPending = 2131231039;
			
			// aapt resource value: 0x7f08008c
			public const int list_item = 2131230860;
			
			// aapt resource value: 0x7f08008d
			public const int ll1 = 2131230861;
			
			// aapt resource value: 0x7f08008e
			public const int ll3 = 2131230862;
			
			// aapt resource value: 0x7f08008f
			public const int llArea = 2131230863;
			
			// aapt resource value: 0x7f080090
			public const int llCodes = 2131230864;
			
			// aapt resource value: 0x7f080091
			public const int llMain = 2131230865;
			
			// aapt resource value: 0x7f080092
			public const int llShowNote = 2131230866;
			
			// aapt resource value: 0x7f080093
			public const int loadingImage = 2131230867;
			
			// aapt resource value: 0x7f080094
			public const int loadingProgressBar = 2131230868;
			
			// aapt resource value: 0x7f080095
			public const int loadingProgressWheel = 2131230869;
			
			// aapt resource value: 0x7f080096
			public const int lvCodesView = 2131230870;
			
			// aapt resource value: 0x7f080097
			public const int lvList = 2131230871;
			
			// aapt resource value: 0x7f080140
			public const int lvLists = 2131231040;
			
			// aapt resource value: 0x7f080098
			public const int lvPendingView = 2131230872;
			
			// aapt resource value: 0x7f080099
			public const int lvPoints = 2131230873;
			
			// aapt resource value: 0x7f08009a
			public const int mainview = 2131230874;
			
			// aapt resource value: 0x7f08009b
			public const int masked = 2131230875;
			
			// aapt resource value: 0x7f08009c
			public const int media_actions = 2131230876;
			
			// aapt resource value: 0x7f080006
			public const int MenuRootView = 2131230726;
			
			// aapt resource value: 0x7f08009d
			public const int message = 2131230877;
			
			// aapt resource value: 0x7f080005
			public const int META = 2131230725;
			
			// aapt resource value: 0x7f08009e
			public const int middle = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int mini = 2131230879;
			
			// aapt resource value: 0x7f080141
			public const int model = 2131231041;
			
			// aapt resource value: 0x7f0800a0
			public const int mtrl_child_content_container = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int mtrl_internal_children_alpha_tag = 2131230881;
			
			// aapt resource value: 0x7f0800a2
			public const int multiply = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public const int navigation_header_container = 2131230883;
			
			// aapt resource value: 0x7f0800a4
			public const int never = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public const int none = 2131230885;
			
			// aapt resource value: 0x7f0800a6
			public const int normal = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public const int notification_background = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public const int notification_main_column = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public const int notification_main_column_container = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public const int outline = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public const int overlay_image = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int parallax = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int parentPanel = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int parent_matrix = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public const int pin = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public const int progress_circular = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int progress_horizontal = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int radio = 2131230898;
			
			// aapt resource value: 0x7f080142
			public const int rectanglePhotoDelete = 2131231042;
			
			// aapt resource value: 0x7f0800b3
			public const int relativeLayout1 = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int right = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public const int right_icon = 2131230901;
			
			// aapt resource value: 0x7f0800b6
			public const int right_side = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public const int rlLine = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int save_image_matrix = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int save_non_transition_alpha = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public const int save_scale_type = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int screen = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int scroll = 2131230908;
			
			// aapt resource value: 0x7f0800c0
			public const int scrollable = 2131230912;
			
			// aapt resource value: 0x7f0800bd
			public const int scrollIndicatorDown = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int scrollIndicatorUp = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public const int scrollView = 2131230911;
			
			// aapt resource value: 0x7f0800c1
			public const int search_badge = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int search_bar = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int search_button = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int search_close_btn = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int search_edit_frame = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int search_go_btn = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int search_mag_icon = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int search_plate = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int search_src_text = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int search_voice_btn = 2131230922;
			
			// aapt resource value: 0x7f0800cc
			public const int selected = 2131230924;
			
			// aapt resource value: 0x7f0800cb
			public const int select_dialog_listview = 2131230923;
			
			// aapt resource value: 0x7f080007
			public const int SHIFT = 2131230727;
			
			// aapt resource value: 0x7f0800cd
			public const int shoot_button = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public const int shoot_progress = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int shortcut = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int showCustom = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int showHome = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public const int showTitle = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int signature_canvas = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public const int signature_line = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public const int signature_prompt = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public const int smallLabel = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public const int snackbar_action = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int snackbar_text = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public const int snap = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int snapMargins = 2131230938;
			
			// aapt resource value: 0x7f0800df
			public const int spacer = 2131230943;
			
			// aapt resource value: 0x7f0800db
			public const int spCodes = 2131230939;
			
			// aapt resource value: 0x7f080143
			public const int spCustomerId = 2131231043;
			
			// aapt resource value: 0x7f0800dc
			public const int spCustomers = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public const int spDamageType = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int spFormQUser = 2131230942;
			
			// aapt resource value: 0x7f0800e0
			public const int split_action_bar = 2131230944;
			
			// aapt resource value: 0x7f080144
			public const int spParkingBays = 2131231044;
			
			// aapt resource value: 0x7f0800e1
			public const int src_atop = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public const int src_in = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public const int src_over = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public const int start = 2131230948;
			
			// aapt resource value: 0x7f080009
			public const int StatusReference = 2131230729;
			
			// aapt resource value: 0x7f0800e5
			public const int status_bar_latest_event_content = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public const int stretch = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public const int submenuarrow = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int submit_area = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int surface_view = 2131230953;
			
			// aapt resource value: 0x7f080008
			public const int SYM = 2131230728;
			
			// aapt resource value: 0x7f0800ea
			public const int tabMode = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public const int tag_transition_group = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public const int tag_unhandled_key_event_manager = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int tag_unhandled_key_listeners = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int text = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int text2 = 2131230959;
			
			// aapt resource value: 0x7f0800f0
			public const int textGrid = 2131230960;
			
			// aapt resource value: 0x7f0800f8
			public const int textinput_counter = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int textinput_error = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int textinput_helper_text = 2131230970;
			
			// aapt resource value: 0x7f0800f1
			public const int textSpacerNoButtons = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int textSpacerNoTitle = 2131230962;
			
			// aapt resource value: 0x7f0800f3
			public const int textStart = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public const int textView1 = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public const int textView3 = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int textViewStatus = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int text_input_password_toggle = 2131230967;
			
			// aapt resource value: 0x7f0800fb
			public const int time = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int title = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int titleDividerNoCustom = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int title_template = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public const int top = 2131230975;
			
			// aapt resource value: 0x7f080100
			public const int topImage = 2131230976;
			
			// aapt resource value: 0x7f080101
			public const int topImagee = 2131230977;
			
			// aapt resource value: 0x7f080102
			public const int topPanel = 2131230978;
			
			// aapt resource value: 0x7f080103
			public const int touch_outside = 2131230979;
			
			// aapt resource value: 0x7f080104
			public const int transition_current_scene = 2131230980;
			
			// aapt resource value: 0x7f080105
			public const int transition_layout_save = 2131230981;
			
			// aapt resource value: 0x7f080106
			public const int transition_position = 2131230982;
			
			// aapt resource value: 0x7f080107
			public const int transition_scene_layoutid_cache = 2131230983;
			
			// aapt resource value: 0x7f080108
			public const int transition_transform = 2131230984;
			
			// aapt resource value: 0x7f080145
			public const int tvCode = 2131231045;
			
			// aapt resource value: 0x7f080109
			public const int txtAdBlue = 2131230985;
			
			// aapt resource value: 0x7f08010a
			public const int txtCarReg = 2131230986;
			
			// aapt resource value: 0x7f080146
			public const int txtCarReg1 = 2131231046;
			
			// aapt resource value: 0x7f08010b
			public const int txtCarRegBottom = 2131230987;
			
			// aapt resource value: 0x7f08010c
			public const int txtCode = 2131230988;
			
			// aapt resource value: 0x7f08010d
			public const int txtCodeDesc = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public const int txtComment = 2131230990;
			
			// aapt resource value: 0x7f08010f
			public const int txtCustomer = 2131230991;
			
			// aapt resource value: 0x7f080110
			public const int txtDiesel = 2131230992;
			
			// aapt resource value: 0x7f080128
			public const int txtformQUserName = 2131231016;
			
			// aapt resource value: 0x7f080111
			public const int txtFuelText = 2131230993;
			
			// aapt resource value: 0x7f080112
			public const int txtImageState = 2131230994;
			
			// aapt resource value: 0x7f080113
			public const int txtLabel = 2131230995;
			
			// aapt resource value: 0x7f080114
			public const int txtLoggedInAs = 2131230996;
			
			// aapt resource value: 0x7f080115
			public const int txtMake = 2131230997;
			
			// aapt resource value: 0x7f080116
			public const int txtMileage = 2131230998;
			
			// aapt resource value: 0x7f080117
			public const int txtModel = 2131230999;
			
			// aapt resource value: 0x7f080118
			public const int txtNote = 2131231000;
			
			// aapt resource value: 0x7f080119
			public const int txtNotes = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public const int txtNumberPlate = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int txtOil = 2131231003;
			
			// aapt resource value: 0x7f08011c
			public const int txtPassword = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public const int txtPetrol = 2131231005;
			
			// aapt resource value: 0x7f0802c3
			public const int txtPhotos = 2131231427;
			
			// aapt resource value: 0x7f08011e
			public const int txtPosition = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public const int txtQuantity = 2131231007;
			
			// aapt resource value: 0x7f080120
			public const int txtService = 2131231008;
			
			// aapt resource value: 0x7f08025f
			public const int txtSignatureName = 2131231327;
			
			// aapt resource value: 0x7f080121
			public const int txtState = 2131231009;
			
			// aapt resource value: 0x7f080147
			public const int txtTitlePhotoDelete = 2131231047;
			
			// aapt resource value: 0x7f080122
			public const int txtTopLabel = 2131231010;
			
			// aapt resource value: 0x7f080123
			public const int txtType = 2131231011;
			
			// aapt resource value: 0x7f080124
			public const int txtUsername = 2131231012;
			
			// aapt resource value: 0x7f080126
			public const int txtVehicle = 2131231014;
			
			// aapt resource value: 0x7f080127
			public const int txtVersion = 2131231015;
			
			// aapt resource value: 0x7f080125
			public const int txtVIN = 2131231013;
			
			// aapt resource value: 0x7f080129
			public const int txtview = 2131231017;
			
			// aapt resource value: 0x7f08012a
			public const int uniform = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public const int unlabeled = 2131231019;
			
			// aapt resource value: 0x7f08012c
			public const int up = 2131231020;
			
			// aapt resource value: 0x7f080148
			public const int uploadSignatureLayout = 2131231048;
			
			// aapt resource value: 0x7f08012d
			public const int useLogo = 2131231021;
			
			// aapt resource value: 0x7f08000a
			public const int ViewExisting = 2131230730;
			
			// aapt resource value: 0x7f08012e
			public const int viewPager = 2131231022;
			
			// aapt resource value: 0x7f08012f
			public const int view_offset_helper = 2131231023;
			
			// aapt resource value: 0x7f080130
			public const int visible = 2131231024;
			
			// aapt resource value: 0x7f080131
			public const int withText = 2131231025;
			
			// aapt resource value: 0x7f080132
			public const int wrap_content = 2131231026;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f090000
			public const int abc_config_activityDefaultDur = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int abc_config_activityShortDur = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int bottom_sheet_slide_duration = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int cancel_button_image_alpha = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int config_tooltipAnimTime = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int design_snackbar_text_max_lines = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int design_tab_indicator_anim_duration_ms = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int google_play_services_version = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int hide_password_duration = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int mtrl_btn_anim_delay_ms = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int mtrl_btn_anim_duration_ms = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int mtrl_chip_anim_duration = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int show_password_duration = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int status_bar_notification_info_maxnum = 2131296271;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			// aapt resource value: 0x7f0b0000
			public const int mtrl_fast_out_linear_in = 2131361792;
			
			// aapt resource value: 0x7f0b0001
			public const int mtrl_fast_out_slow_in = 2131361793;
			
			// aapt resource value: 0x7f0b0002
			public const int mtrl_linear = 2131361794;
			
			// aapt resource value: 0x7f0b0003
			public const int mtrl_linear_out_slow_in = 2131361795;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
	}
}
#pragma warning restore 1591
