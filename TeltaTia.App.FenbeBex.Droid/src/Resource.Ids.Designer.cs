#pragma warning disable 1591

namespace TeltaTia.App.FenbeBex.Droid {
	
	
	public partial class Resource {
		
		public partial class Array {
			
			// aapt resource value: 0x7f0d0000
			public const int SurfaceTypes = 2131558400;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_internal_bg = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_control_background_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_dialog_material_background_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_dialog_material_background_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_edit_text_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_mtrl_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_menu_share_mtrl_alpha = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_search_api_mtrl_alpha = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_16dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_black_36dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_16dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_36dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_full_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_track_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_mtrl_am_alpha = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_textfield_background_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_switch_thumb_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_track_mtrl_alpha = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_tab_indicator_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_text_cursor_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_textfield_activated_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_textfield_default_mtrl_alpha = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_textfield_search_default_mtrl_alpha = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_textfield_search_material = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int about_icon_email = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int about_icon_facebook = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int about_icon_github = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int about_icon_google_play = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int about_icon_instagram = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int about_icon_link = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int about_icon_twitter = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int about_icon_youtube = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int design_fab_background = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int design_snackbar_background = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int teltatia = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int header = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int ic_arrow_downward_white_48dp = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int ic_arrow_upward_white_48dp = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int ic_business_white_48dp = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int ic_compare_arrows_white_48dp = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int ic_dashboard_white_48dp = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int ic_date_range_white_48dp = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int ic_icon = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int ic_indoor_white = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int ic_info_outline_white_48dp = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int ic_live_tv_white_48dp = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int ic_men_doubles_white = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int ic_men_singles_white = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int ic_mix_doubles_white = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int ic_more_horiz_white_24dp = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int ic_outdoor_white = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int ic_playlist_add_check_white_48dp = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int ic_public_white_48dp = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int ic_refresh_white_24dp = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int ic_schedule_white_48dp = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int ic_tenniscourt_carpet = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int ic_tenniscourt_clay = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int ic_tenniscourt_grass = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int ic_tenniscourt_hardcourt = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int ic_tenniscourt_unknown = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int ic_view_headline_white_48dp = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int ic_women_doubles_white = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int ic_women_singles_white = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int splash = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int splashscreen = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int stadium_bg = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int notification_template_icon_bg = 2130837621;
			
			
			// aapt resource value: 0x7f020076
			public const int icon_128 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int court_type_hard_overview = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int court_type_clay_overview = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int court_type_grass_overview = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int court_type_carpet_overview = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int court_type_mix_overview = 2130837627;
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0a000b
			public const int MvvmCrossTagId = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int MvxBindingTagUnique = 2131361804;
			
			// aapt resource value: 0x7f0a0072
			public const int about_providers = 2131361906;
			
			// aapt resource value: 0x7f0a0094
			public const int action0 = 2131361940;
			
			// aapt resource value: 0x7f0a00aa
			public const int navigation_about = 2131361962;
			
			// aapt resource value: 0x7f0a005e
			public const int action_bar = 2131361886;
			
			// aapt resource value: 0x7f0a0001
			public const int action_bar_activity_content = 2131361793;
			
			// aapt resource value: 0x7f0a005d
			public const int action_bar_container = 2131361885;
			
			// aapt resource value: 0x7f0a0059
			public const int action_bar_root = 2131361881;
			
			// aapt resource value: 0x7f0a0002
			public const int action_bar_spinner = 2131361794;
			
			// aapt resource value: 0x7f0a003f
			public const int action_bar_subtitle = 2131361855;
			
			// aapt resource value: 0x7f0a003e
			public const int action_bar_title = 2131361854;
			
			// aapt resource value: 0x7f0a00a9
			public const int action_calendar = 2131361961;
			
			// aapt resource value: 0x7f0a005f
			public const int action_context_bar = 2131361887;
			
			// aapt resource value: 0x7f0a00a3
			public const int navigation_dashboard = 2131361955;
			
			// aapt resource value: 0x7f0a0098
			public const int action_divider = 2131361944;
			
			// aapt resource value: 0x7f0a00a7
			public const int action_headlines = 2131361959;
			
			// aapt resource value: 0x7f0a00a4
			public const int navigation_livescoresoverview = 2131361956;
			
			// aapt resource value: 0x7f0a0003
			public const int action_menu_divider = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int action_menu_presenter = 2131361796;
			
			// aapt resource value: 0x7f0a005b
			public const int action_mode_bar = 2131361883;
			
			// aapt resource value: 0x7f0a005a
			public const int action_mode_bar_stub = 2131361882;
			
			// aapt resource value: 0x7f0a0040
			public const int action_mode_close_button = 2131361856;
			
			// aapt resource value: 0x7f0a00a1
			public const int menu_refresh = 2131361953;
			
			// aapt resource value: 0x7f0a00a5
			public const int navigation_todaysresultsoverview = 2131361957;
			
			// aapt resource value: 0x7f0a00a6
			public const int navigation_todaysscheduleoverview = 2131361958;
			
			// aapt resource value: 0x7f0a00a8
			public const int navigation_world_ranking = 2131361960;
			
			// aapt resource value: 0x7f0a0041
			public const int activity_chooser_view_content = 2131361857;
			
			// aapt resource value: 0x7f0a000d
			public const int adjust_height = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int adjust_width = 2131361806;
			
			// aapt resource value: 0x7f0a004d
			public const int alertTitle = 2131361869;
			
			// aapt resource value: 0x7f0a0022
			public const int always = 2131361826;
			
			// aapt resource value: 0x7f0a007d
			public const int DashboardButtonRankingAtpWta = 2131361917;
			
			// aapt resource value: 0x7f0a007c
			public const int atpsingleranking = 2131361916;
			
			// aapt resource value: 0x7f0a001f
			public const int beginning = 2131361823;
			
			// aapt resource value: 0x7f0a002e
			public const int bottom = 2131361838;
			
			// aapt resource value: 0x7f0a0048
			public const int buttonPanel = 2131361864;
			
			// aapt resource value: 0x7f0a0095
			public const int cancel_action = 2131361941;
			
			// aapt resource value: 0x7f0a002f
			public const int center = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int center_horizontal = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int center_vertical = 2131361841;
			
			// aapt resource value: 0x7f0a0056
			public const int checkbox = 2131361878;
			
			// aapt resource value: 0x7f0a009b
			public const int chronometer = 2131361947;
			
			// aapt resource value: 0x7f0a0037
			public const int clip_horizontal = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int clip_vertical = 2131361848;
			
			// aapt resource value: 0x7f0a0023
			public const int collapseActionView = 2131361827;
			
			// aapt resource value: 0x7f0a0092
			public const int collapsing_toolbar = 2131361938;
			
			// aapt resource value: 0x7f0a0073
			public const int container = 2131361907;
			
			// aapt resource value: 0x7f0a004e
			public const int contentPanel = 2131361870;
			
			// aapt resource value: 0x7f0a007a
			public const int currenteditions = 2131361914;
			
			// aapt resource value: 0x7f0a0054
			public const int custom = 2131361876;
			
			// aapt resource value: 0x7f0a0053
			public const int customPanel = 2131361875;
			
			// aapt resource value: 0x7f0a005c
			public const int decor_content_parent = 2131361884;
			
			// aapt resource value: 0x7f0a0044
			public const int default_activity_button = 2131361860;
			
			// aapt resource value: 0x7f0a0071
			public const int description = 2131361905;
			
			// aapt resource value: 0x7f0a0081
			public const int design_bottom_sheet = 2131361921;
			
			// aapt resource value: 0x7f0a0088
			public const int design_menu_item_action_area = 2131361928;
			
			// aapt resource value: 0x7f0a0087
			public const int design_menu_item_action_area_stub = 2131361927;
			
			// aapt resource value: 0x7f0a0086
			public const int design_menu_item_text = 2131361926;
			
			// aapt resource value: 0x7f0a0085
			public const int design_navigation_view = 2131361925;
			
			// aapt resource value: 0x7f0a0013
			public const int disableHome = 2131361811;
			
			// aapt resource value: 0x7f0a006d
			public const int drawer_layout = 2131361901;
			
			// aapt resource value: 0x7f0a0060
			public const int edit_query = 2131361888;
			
			// aapt resource value: 0x7f0a0020
			public const int end = 2131361824;
			
			// aapt resource value: 0x7f0a00a0
			public const int end_padder = 2131361952;
			
			// aapt resource value: 0x7f0a0027
			public const int enterAlways = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int enterAlwaysCollapsed = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int exitUntilCollapsed = 2131361833;
			
			// aapt resource value: 0x7f0a0042
			public const int expand_activities_button = 2131361858;
			
			// aapt resource value: 0x7f0a0055
			public const int expanded_menu = 2131361877;
			
			// aapt resource value: 0x7f0a0039
			public const int fill = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int fill_horizontal = 2131361850;
			
			// aapt resource value: 0x7f0a0032
			public const int fill_vertical = 2131361842;
			
			// aapt resource value: 0x7f0a0076
			public const int finishedmatches = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int DashboardButtonResults = 2131361911;
			
			// aapt resource value: 0x7f0a003c
			public const int @fixed = 2131361852;
			
			// aapt resource value: 0x7f0a00a2
			public const int group_main = 2131361954;
			
			// aapt resource value: 0x7f0a0005
			public const int home = 2131361797;
			
			// aapt resource value: 0x7f0a0014
			public const int homeAsUp = 2131361812;
			
			// aapt resource value: 0x7f0a0046
			public const int icon = 2131361862;
			
			// aapt resource value: 0x7f0a0024
			public const int ifRoom = 2131361828;
			
			// aapt resource value: 0x7f0a0043
			public const int image = 2131361859;
			
			// aapt resource value: 0x7f0a009f
			public const int info = 2131361951;
			
			// aapt resource value: 0x7f0a0000
			public const int item_touch_helper_previous_elevation = 2131361792;
			
			// aapt resource value: 0x7f0a0033
			public const int left = 2131361843;
			
			// aapt resource value: 0x7f0a0099
			public const int line1 = 2131361945;
			
			// aapt resource value: 0x7f0a009d
			public const int line3 = 2131361949;
			
			// aapt resource value: 0x7f0a0010
			public const int listMode = 2131361808;
			
			// aapt resource value: 0x7f0a0045
			public const int list_item = 2131361861;
			
			// aapt resource value: 0x7f0a0074
			public const int livematches = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int DashboardButtonLiveScore = 2131361909;
			
			// aapt resource value: 0x7f0a006e
			public const int main_container = 2131361902;
			
			// aapt resource value: 0x7f0a0097
			public const int media_actions = 2131361943;
			
			// aapt resource value: 0x7f0a008d
			public const int button_doublesmen = 2131361933;
			
			// aapt resource value: 0x7f0a008b
			public const int button_singlesmen = 2131361931;
			
			// aapt resource value: 0x7f0a0021
			public const int middle = 2131361825;
			
			// aapt resource value: 0x7f0a003b
			public const int mini = 2131361851;
			
			// aapt resource value: 0x7f0a008f
			public const int button_doublesmixed = 2131361935;
			
			// aapt resource value: 0x7f0a001a
			public const int multiply = 2131361818;
			
			// aapt resource value: 0x7f0a0084
			public const int navigation_header_container = 2131361924;
			
			// aapt resource value: 0x7f0a0070
			public const int nav_view = 2131361904;
			
			// aapt resource value: 0x7f0a0025
			public const int never = 2131361829;
			
			// aapt resource value: 0x7f0a000f
			public const int none = 2131361807;
			
			// aapt resource value: 0x7f0a0011
			public const int normal = 2131361809;
			
			// aapt resource value: 0x7f0a002c
			public const int parallax = 2131361836;
			
			// aapt resource value: 0x7f0a004a
			public const int parentPanel = 2131361866;
			
			// aapt resource value: 0x7f0a002d
			public const int pin = 2131361837;
			
			// aapt resource value: 0x7f0a0006
			public const int progress_circular = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int progress_horizontal = 2131361799;
			
			// aapt resource value: 0x7f0a0058
			public const int radio = 2131361880;
			
			// aapt resource value: 0x7f0a0093
			public const int recyclerview = 2131361939;
			
			// aapt resource value: 0x7f0a0034
			public const int right = 2131361844;
			
			// aapt resource value: 0x7f0a001b
			public const int screen = 2131361819;
			
			// aapt resource value: 0x7f0a002a
			public const int scroll = 2131361834;
			
			// aapt resource value: 0x7f0a0052
			public const int scrollIndicatorDown = 2131361874;
			
			// aapt resource value: 0x7f0a004f
			public const int scrollIndicatorUp = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int scrollView = 2131361872;
			
			// aapt resource value: 0x7f0a003d
			public const int scrollable = 2131361853;
			
			// aapt resource value: 0x7f0a0062
			public const int search_badge = 2131361890;
			
			// aapt resource value: 0x7f0a0061
			public const int search_bar = 2131361889;
			
			// aapt resource value: 0x7f0a0063
			public const int search_button = 2131361891;
			
			// aapt resource value: 0x7f0a0068
			public const int search_close_btn = 2131361896;
			
			// aapt resource value: 0x7f0a0064
			public const int search_edit_frame = 2131361892;
			
			// aapt resource value: 0x7f0a006a
			public const int search_go_btn = 2131361898;
			
			// aapt resource value: 0x7f0a0065
			public const int search_mag_icon = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int search_plate = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int search_src_text = 2131361895;
			
			// aapt resource value: 0x7f0a006b
			public const int search_voice_btn = 2131361899;
			
			// aapt resource value: 0x7f0a006c
			public const int select_dialog_listview = 2131361900;
			
			// aapt resource value: 0x7f0a0057
			public const int shortcut = 2131361879;
			
			// aapt resource value: 0x7f0a0015
			public const int showCustom = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int showHome = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int showTitle = 2131361815;
			
			// aapt resource value: 0x7f0a0083
			public const int snackbar_action = 2131361923;
			
			// aapt resource value: 0x7f0a0082
			public const int snackbar_text = 2131361922;
			
			// aapt resource value: 0x7f0a002b
			public const int snap = 2131361835;
			
			// aapt resource value: 0x7f0a0049
			public const int spacer = 2131361865;
			
			// aapt resource value: 0x7f0a0008
			public const int split_action_bar = 2131361800;
			
			// aapt resource value: 0x7f0a001c
			public const int src_atop = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int src_in = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int src_over = 2131361822;
			
			// aapt resource value: 0x7f0a0035
			public const int start = 2131361845;
			
			// aapt resource value: 0x7f0a0096
			public const int status_bar_latest_event_content = 2131361942;
			
			// aapt resource value: 0x7f0a0069
			public const int submit_area = 2131361897;
			
			// aapt resource value: 0x7f0a008a
			public const int edition_surface_image = 2131361930;
			
			// aapt resource value: 0x7f0a0089
			public const int edition_surface = 2131361929;
			
			// aapt resource value: 0x7f0a0012
			public const int tabMode = 2131361810;
			
			// aapt resource value: 0x7f0a0090
			public const int TabLayout = 2131361936;
			
			// aapt resource value: 0x7f0a009e
			public const int text = 2131361950;
			
			// aapt resource value: 0x7f0a009c
			public const int text2 = 2131361948;
			
			// aapt resource value: 0x7f0a0051
			public const int textSpacerNoButtons = 2131361873;
			
			// aapt resource value: 0x7f0a009a
			public const int time = 2131361946;
			
			// aapt resource value: 0x7f0a0047
			public const int title = 2131361863;
			
			// aapt resource value: 0x7f0a004c
			public const int title_template = 2131361868;
			
			// aapt resource value: 0x7f0a006f
			public const int toolbar = 2131361903;
			
			// aapt resource value: 0x7f0a0036
			public const int top = 2131361846;
			
			// aapt resource value: 0x7f0a004b
			public const int topPanel = 2131361867;
			
			// aapt resource value: 0x7f0a0080
			public const int touch_outside = 2131361920;
			
			// aapt resource value: 0x7f0a0009
			public const int up = 2131361801;
			
			// aapt resource value: 0x7f0a007b
			public const int upcomingeditions = 2131361915;
			
			// aapt resource value: 0x7f0a0078
			public const int upcomingmatches = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int DashboardButtonSchedule = 2131361913;
			
			// aapt resource value: 0x7f0a0018
			public const int useLogo = 2131361816;
			
			// aapt resource value: 0x7f0a000a
			public const int view_offset_helper = 2131361802;
			
			// aapt resource value: 0x7f0a0091
			public const int viewpager = 2131361937;
			
			// aapt resource value: 0x7f0a0026
			public const int withText = 2131361830;
			
			// aapt resource value: 0x7f0a008e
			public const int button_doubleswomen = 2131361934;
			
			// aapt resource value: 0x7f0a008c
			public const int button_singleswomen = 2131361932;
			
			// aapt resource value: 0x7f0a0019
			public const int wrap_content = 2131361817;
			
			// aapt resource value: 0x7f0a007f
			public const int DashboardButtonRankingWta = 2131361919;
			
			// aapt resource value: 0x7f0a007e
			public const int wtasingleranking = 2131361918;
			
			
			// aapt resource value: 0x7f0a00ab
			public const int tabs = 2131361963;
			
			// aapt resource value: 0x7f0a00ac
			public const int content_frame = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int AdLayout = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int MatchList = 2131361966;
			
			// aapt resource value: 0x7f0a00af
			public const int action_reset = 2131361967;
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f070000
			public const int google_play_services_version = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int abc_max_action_buttons = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int abc_config_activityDefaultDur = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int abc_config_activityShortDur = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int cancel_button_image_alpha = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int status_bar_notification_info_maxnum = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int design_snackbar_text_max_lines = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int bottom_sheet_slide_duration = 2131165191;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_item_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_menu_layout = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_bar = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_action_mode_close_item_material = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_dialog_title_material = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_expanded_menu_layout = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_icon = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_layout = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_radio = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_popup_menu_item_layout = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_screen_content_include = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_screen_simple = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_simple_overlay_action_mode = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_toolbar = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_search_dropdown_item_icons_2line = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_search_view = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_select_dialog_material = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int AboutActivity = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int about_page = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int about_page_separator = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int DashBoard = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int design_bottom_sheet_dialog = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int design_layout_snackbar = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int design_layout_snackbar_include = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int design_layout_tab_icon = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int design_layout_tab_text = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int design_menu_item_action_area = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int design_navigation_item = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int design_navigation_item_header = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int design_navigation_item_separator = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int design_navigation_item_subheader = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int design_navigation_menu = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int design_navigation_menu_item = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int EditionInformationView = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int EditionItemDashboard = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int EditionsOverviewViewPager = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int EditionsOverview = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int LiveMatchItem = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int LiveMatchItemDashboard = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int MatchesByEditionOverview = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int MatchesByPhase = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int navHeader = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int notification_media_action = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int notification_media_cancel_action = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int notification_template_big_media = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int notification_template_big_media_narrow = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int notification_template_lines = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int notification_template_media = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int notification_template_part_chronometer = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int notification_template_part_time = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int PhaseGroupHeader = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int progressSmall = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int RankingItem = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int RankingItemDashboard = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int Ranking = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int RecentMatchItemDashboard = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int ScheduleMatchItem = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int select_dialog_item_material = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int select_dialog_multichoice_material = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int select_dialog_singlechoice_material = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int support_simple_spinner_dropdown_item = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int toolbar = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int UpcomingMatchItemDashboard = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int WorldRanking = 2130968647;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0e0000
			public const int DashboardMenu = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int NavMenu = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int EditionOverviewMenu = 2131623938;
			
			
			// aapt resource value: 0x7f0e0003
			public const int Help = 2131623939;
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int ic_launcher = 2130903040;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f060005
			public const int accept = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int decline = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int create_calendar_title = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int create_calendar_message = 2131099656;
			
			// aapt resource value: 0x7f060003
			public const int store_picture_title = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int store_picture_message = 2131099652;
			
			// aapt resource value: 0x7f060002
			public const int common_google_play_services_unknown_issue = 2131099650;
			
			// aapt resource value: 0x7f060000
			public const int auth_google_play_services_client_google_display_name = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int auth_google_play_services_client_facebook_display_name = 2131099649;
			
			// aapt resource value: 0x7f060009
			public const int abc_action_bar_home_description = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int abc_action_bar_home_description_format = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int abc_action_bar_home_subtitle_description_format = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int abc_action_bar_up_description = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int abc_action_menu_overflow_description = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int abc_action_mode_done = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int abc_activity_chooser_view_see_all = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int abc_activitychooserview_choose_application = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int abc_capital_off = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int abc_capital_on = 2131099666;
			
			// aapt resource value: 0x7f060013
			public const int abc_search_hint = 2131099667;
			
			// aapt resource value: 0x7f060014
			public const int abc_searchview_description_clear = 2131099668;
			
			// aapt resource value: 0x7f060015
			public const int abc_searchview_description_query = 2131099669;
			
			// aapt resource value: 0x7f060016
			public const int abc_searchview_description_search = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int abc_searchview_description_submit = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int abc_searchview_description_voice = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int abc_shareactionprovider_share_with = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int abc_shareactionprovider_share_with_application = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public const int abc_toolbar_collapse_description = 2131099675;
			
			// aapt resource value: 0x7f060021
			public const int about_contact_us = 2131099681;
			
			// aapt resource value: 0x7f060023
			public const int about_facebook = 2131099683;
			
			// aapt resource value: 0x7f060027
			public const int about_github = 2131099687;
			
			// aapt resource value: 0x7f060022
			public const int about_instagram = 2131099682;
			
			// aapt resource value: 0x7f060020
			public const int about_page_description = 2131099680;
			
			// aapt resource value: 0x7f060024
			public const int about_play_store = 2131099684;
			
			// aapt resource value: 0x7f060026
			public const int about_twitter = 2131099686;
			
			// aapt resource value: 0x7f060028
			public const int about_website = 2131099688;
			
			// aapt resource value: 0x7f060025
			public const int about_youtube = 2131099685;
			
			// aapt resource value: 0x7f06001d
			public const int appbar_scrolling_view_behavior = 2131099677;
			
			// aapt resource value: 0x7f06001e
			public const int bottom_sheet_behavior = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int character_counter_pattern = 2131099679;
			
			// aapt resource value: 0x7f06001c
			public const int status_bar_notification_info_overflow = 2131099676;
			
			// aapt resource value: 0x7f06003d
			public const int TodaysScheduleTitle = 2131099709;
			
			// aapt resource value: 0x7f06002d
			public const int AtpSinglesRanking = 2131099693;
			
			// aapt resource value: 0x7f06002e
			public const int WtaSinglesRanking = 2131099694;
			
			// aapt resource value: 0x7f06002f
			public const int CurrentEditions = 2131099695;
			
			// aapt resource value: 0x7f060030
			public const int UpcomingEditions = 2131099696;
			
			// aapt resource value: 0x7f060031
			public const int LiveMatches = 2131099697;
			
			// aapt resource value: 0x7f060032
			public const int UpcomingMatches = 2131099698;
			
			// aapt resource value: 0x7f060029
			public const int AdUnitId = 2131099689;
			
			// aapt resource value: 0x7f06002a
			public const int Loading = 2131099690;
			
			// aapt resource value: 0x7f06002c
			public const int MatchSuspended = 2131099692;
			
			// aapt resource value: 0x7f06002b
			public const int Refresh = 2131099691;
			
			// aapt resource value: 0x7f06003f
			public const int WorldRanking = 2131099711;
			
			// aapt resource value: 0x7f060033
			public const int FinishedMatches = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int NoRanking = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int NoneAvailable = 2131099701;
			
			// aapt resource value: 0x7f060036
			public const int AtpSinglesMenRanking = 2131099702;
			
			// aapt resource value: 0x7f060037
			public const int WtaSinglesWomenRanking = 2131099703;
			
			// aapt resource value: 0x7f06003a
			public const int Dashboard = 2131099706;
			
			// aapt resource value: 0x7f060038
			public const int Indoor = 2131099704;
			
			// aapt resource value: 0x7f060039
			public const int Outdoor = 2131099705;
			
			// aapt resource value: 0x7f06003e
			public const int HeadlinesTitle = 2131099710;
			
			// aapt resource value: 0x7f06003b
			public const int LiveScoresTitle = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public const int TodaysResultsTitle = 2131099708;
			
			// aapt resource value: 0x7f060045
			public const int DoublesMen = 2131099717;
			
			// aapt resource value: 0x7f060047
			public const int DoublesMixed = 2131099719;
			
			// aapt resource value: 0x7f060046
			public const int DoublesWomen = 2131099718;
			
			// aapt resource value: 0x7f060043
			public const int SinglesMen = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int SinglesWomen = 2131099716;
			
			// aapt resource value: 0x7f060040
			public const int CalendarTitle = 2131099712;
			
			// aapt resource value: 0x7f060042
			public const int AboutPageDescription = 2131099714;
			
			// aapt resource value: 0x7f060041
			public const int AboutPageTitle = 2131099713;
			
			// aapt resource value: 0x7f060048
			public const int PhaseItemTemplateSelector = 2131099720;
			
			
			// aapt resource value: 0x7f060049
			public const int ATPWorldRanking = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int WTAWorldRanking = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int GaldeRoAdSmartBanner = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int Ad_unit_id_banner = 2131099724;
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f080164
			public const int GaldeRoTheme = 2131231076;
			
			// aapt resource value: 0x7f080165
			public const int Theme_Splash = 2131231077;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
