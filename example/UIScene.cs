// The host's part: the user interface that Unity's scene 1 would hold (views, popups, HUD panels).
using System;
using System.Linq;
using InfiniteRunner.Game;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Scene 1's canvases: the views under a ViewsContainer, each named as its View constant, the
	/// popups under PopupsUIRoot, and the panels the run uses (dialog, tap battle, flash). Children
	/// that the code looks up by name and engine components it asks for are made blank by the
	/// stand-in; only the game's own components, the children found by index, and the static
	/// labels are placed here.
	/// </summary>
	public static class UIScene
	{
		/// <summary>
		/// The languages' names in InitLanguagesCommand's order (language buttons and icons).
		/// </summary>
		static readonly string[] _LANGUAGES =
		{
			"English", "French", "German", "Spanish", "Dutch", "ChineseSimplified", "ChineseTraditional", "Japanese"
		};

		/// <summary>
		/// Builds the HUD canvas (dialog, tap battle, flash) and the views, and returns the tap
		/// battle panel (BossController's). characterHolder is the world object that holds the
		/// character preview of CharacterSelectView.
		/// </summary>
		public static TapBattlePanel BuildViews(Transform characterHolder)
		{
			Transform canvas = SceneTools.Node("Canvas", null, true).transform;
			canvas.gameObject.AddComponent<Canvas>();

			Transform container = canvas.Child("ViewsContainer");
			container.Add<ViewsContainer>();

			BuildMainMenuView(container);
			BuildInGameView(container);
			BuildPauseView(container);
			BuildEndGameMissionsView(container);
			BuildEndGameScoreView(container);
			BuildMissionsView(container);
			BuildView<WeeklyChallengeView>(container, View.WEEKLY_CHALLENGE_VIEW, "MainMenuButton", "MissionsButton");
			BuildFriendsScoresView(container);
			BuildSettingsView(container);
			BuildLanguageSelectView(container);
			BuildView<InformationView>(container, View.INFORMATION_VIEW, "BackButton", "CenterPanel/ScrollContent/PrivacyPolicyButton",
				"CenterPanel/ScrollContent/SupportButton", "CenterPanel/ScrollContent/ContestInformationButton",
				"CenterPanel/ScrollContent/JalbetiaLogo", "CenterPanel/ScrollContent/SpaceScooterLogo", "CenterPanel/ScrollContent/GarlatroLogo");
			BuildView<ContestInformationView>(container, View.CONTEST_INFORMATION_VIEW, "BackButton");
			BuildCharacterSelectView(container, characterHolder);
			BuildResourcesView<ScooterSelectView>(container, View.SCOOTER_SELECT_VIEW,
				"CharactersButton", "CenterPanel/PrevScooterButton", "CenterPanel/NextScooterButton", "CenterPanel/BuyButton", "CenterPanel/SelectButton");
			BuildGoldShopView(container);
			BuildResourcesView<IAPShopView>(container, View.IAP_SHOP_VIEW, "BottomPanel/GoldShopButton", "BottomPanel/RestoreButton");
			Transform contestView = BuildResourcesView<ContestView>(container, View.CONTEST_VIEW);
			LabelledButton(contestView, "RulesButton", LanguageTextIDs.CONTEST_RULES);
			Label(contestView, "CenterPanel/ScrollContent/ResultsHeader", LanguageTextIDs.CONTEST_RESULTS);
			BuildView<LevelSelectView>(container, View.LEVEL_SELECT_VIEW, "MainMenuButton", "CenterPanel/Level1Button",
				"CenterPanel/Level2Button", "CenterPanel/Level3Button", "CenterPanel/CoinsAndRevivesButton");

			TapBattlePanel tapBattlePanel = BuildTapBattlePanel(canvas);
			BuildDialogPanel(canvas);

			GameObject flash = SceneTools.Node("Flash", canvas, true);
			flash.AddComponent<Image>();
			flash.Add<Flash>();

			// Above everything: the blocker that holds input back while the game waits, with its
			// spinner (both hidden until needed).
			Transform viewsManager = canvas.Child("ViewsManager");
			viewsManager.Add<ViewsManager>();
			Transform inputBlocker = viewsManager.Child("InputBlocker");
			inputBlocker.gameObject.AddComponent<Image>();
			Transform loadingSpinner = inputBlocker.Child("LoadingSpinner", false);
			loadingSpinner.gameObject.AddComponent<Image>();
			loadingSpinner.Add<LoadingSpinner>();
			return tapBattlePanel;
		}

		/// <summary>
		/// Builds the popups' root, with its overlay and every popup the code opens by name, and
		/// the root where hidden popups are kept.
		/// </summary>
		public static void BuildPopups()
		{
			Transform popupsCanvas = SceneTools.Node("PopupsCanvas", null, true).transform;
			popupsCanvas.gameObject.AddComponent<Canvas>();
			Transform root = popupsCanvas.Child("PopupsUIRoot");
			root.gameObject.AddComponent<CanvasGroup>();
			root.Add<PopupsContainer>();

			Transform overlay = root.Child("Overlay", false);
			overlay.gameObject.AddComponent<Image>();
			overlay.gameObject.AddComponent<Button>();

			BuildPopup<AlertPopup>(root, "AlertPopup", "ContentPanel/CloseButton");
			BuildPopup<ConfirmPopup>(root, "ConfirmPopup", "ContentPanel/CancelButton", "ContentPanel/ConfirmButton");
			BuildPopup<RevivePopup>(root, "RevivePopup", "ContentPanel/CancelButton", "ContentPanel/ConfirmButton",
				"ContentPanel/FreeReviveButton", "ContentPanel/BuyReviveButton");
			BuildPopup<SurpriseRevealPopup>(root, "SurpriseRevealPopup", "ContentPanel/ButtonsPanel/OpenButton", "ContentPanel/ButtonsPanel/CloseButton");
			BuildPopup<ContestFailurePopup>(root, "ContestFailurePopup", "ContentPanel/CloseButton");
			BuildPopup<ContestSuccesPopup>(root, "ContestSuccessPopup", "ContentPanel/CloseButton");
			BuildPopup<ContestWonPopup>(root, "ContestWonPopup", "ContentPanel/CloseButton");
			Transform contestLost = BuildPopup<ContestLostPopup>(root, "ContestLostPopup", "ContentPanel/ButtonsPanel/OpenButton", "ContentPanel/ButtonsPanel/CloseButton");
			contestLost.Path("ContentPanel/RewardPanel/VoucherItem").Add<VoucherItem>();
			BuildPopup<EmailPopup>(root, "EmailPopup", "ContentPanel/ButtonsPanel/SubmitButton", "ContentPanel/ButtonsPanel/CancelButton");
			BuildPopup<LoginOptionsPopup>(root, "LoginOptionsPopup", "ContentPanel/RegisterButton", "ContentPanel/LoginButton",
				"ContentPanel/FacebookLoginButton", "ContentPanel/CancelButton");
			BuildPopup<WeeklyChallengeRewardPopup>(root, "WeeklyChallengeRewardPopup", "ContentPanel/CloseButton");
			BuildPopup<RateUsPopup>(root, "RateUsPopup", "ContentPanel/ButtonsPanel/RateButton", "ContentPanel/ButtonsPanel/NotNowButton",
				"ContentPanel/ButtonsPanel/NeverButton");
			BuildPopup<NewsEventPopup>(root, "NewsEventPopup", "ConfirmButton");
			BuildPopup<UpdatePopup>(root, "UpdatePopup", "ContentPanel/CloseButton");
			BuildPopup<LoginPopup>(root, Popup.LOGIN_POPUP, "ContentPanel/ResetPasswordButton", "ContentPanel/ButtonsPanel/SubmitButton",
				"ContentPanel/ButtonsPanel/CancelButton");
			BuildPopup<RegisterPopup>(root, Popup.REGISTER_POPUP, "ContentPanel/SexPanel/MaleButton", "ContentPanel/SexPanel/FemaleButton",
				"ContentPanel/AgreeButton", "ContentPanel/ButtonsPanel/SubmitButton", "ContentPanel/ButtonsPanel/CancelButton");
			BuildPopup<ReviveShopPopUp>(root, Popup.REVIVESHOP_POPUP, "ContentPanel/CancelButton");

			// Hidden popups are kept here; GameObject.Find looks it up by this path, so it stays
			// active, and each popup is deactivated on its own.
			Transform deactivatedCanvas = SceneTools.Node("DeactivatedCanvas", null, true).transform;
			deactivatedCanvas.gameObject.AddComponent<Canvas>();
			deactivatedCanvas.Child("DeactivatedPopupsUIRoot");
		}

		/// <summary>
		/// A view: an inactive GameObject named as its View constant, with its component and the
		/// buttons at the given paths.
		/// </summary>
		static Transform BuildView<T>(Transform container, string name, params string[] buttons) where T : View
		{
			Transform view = container.Child(name, false);
			view.Add<T>();
			foreach (string button in buttons)
			{
				view.Path(button).gameObject.AddComponent<Button>();
				if (button == "MainMenuButton")
				{
					Label(view, "MainMenuButton/Text", LanguageTextIDs.MAIN_MENU);
				}
			}
			return view;
		}

		/// <summary>
		/// A view with a CurrentResourcesItem at TopPanel/CurrentResourcesItem, a main-menu button
		/// and the other buttons at the given paths.
		/// </summary>
		static Transform BuildResourcesView<T>(Transform container, string name, params string[] buttons) where T : View
		{
			Transform view = BuildView<T>(container, name, new[] { "MainMenuButton" }.Concat(buttons).ToArray());
			view.Path("TopPanel/CurrentResourcesItem").Add<CurrentResourcesItem>();
			return view;
		}

		/// <summary>
		/// A popup: an inactive GameObject named as the name the code asks for, with its component
		/// and the buttons at the given paths.
		/// </summary>
		static Transform BuildPopup<T>(Transform root, string name, params string[] buttons) where T : Popup
		{
			Transform popup = root.Child(name, false);
			popup.Add<T>();
			foreach (string button in buttons)
			{
				popup.Path(button).gameObject.AddComponent<Button>();
			}
			return popup;
		}

		/// <summary>
		/// A Text at path under parent whose text is the language text languageTextID (a static
		/// label of the scene).
		/// </summary>
		static void Label(Transform parent, string path, string languageTextID, bool upperCase = false)
		{
			Transform label = parent.Path(path);
			if (label.GetComponents<Text>().Length == 0)
			{
				label.gameObject.AddComponent<Text>();
			}
			label.Add<LanguageLabel>()
				.Set("languageTextID", languageTextID)
				.Set("forceUpperCase", upperCase);
		}

		/// <summary>
		/// A button at path under parent with a static label child "Text".
		/// </summary>
		static void LabelledButton(Transform parent, string path, string languageTextID)
		{
			parent.Path(path).gameObject.AddComponent<Button>();
			Label(parent, path + "/Text", languageTextID);
		}

		static void BuildMainMenuView(Transform container)
		{
			Transform view = BuildView<MainMenuView>(container, View.MAIN_MENU_VIEW, "OnScreenPlayButton",
				"TopPanel/TutorialSettingsButton", "TopPanel/WeeklyChallengeButton", "TopPanel/HighscoresButton",
				"BottomPanel/RewardButtonsItem/RevivesRewardButton", "BottomPanel/RewardButtonsItem/SurpriseCrateRewardButton");
			view.Path("TopPanel/CurrentResourcesItem").Add<CurrentResourcesItem>();
			view.Path("TopPanel/RevivesRewardedItem").Add<RevivesRewardedItem>();
			view.Path("BottomPanel/RewardButtonsItem").Add<RewardButtonsItem>();
			// It rests just off the screen's right edge and slides in by its width.
			OffScreen(view.Path("BottomPanel/RewardButtonsItem"), 1);
			Label(view, "TapToPlayText", LanguageTextIDs.TAP_TO_PLAY);
			LabelledButton(view, "BottomPanel/PlayForPrizesButton", "Play for prizes");
			LabelledButton(view, "BottomPanel/ShopButton", LanguageTextIDs.SHOP);
			LabelledButton(view, "BottomPanel/PlayerButton", LanguageTextIDs.PLAYER);
			// The button's second listener turns the stage to the character picker.
			view.Path("BottomPanel/PlayerButton").GetComponent<Button>().onClick.AddListener(() => CharacterScooterSelect.Instance.EnableCharacterSelect());
			LabelledButton(view, "TopPanel/SettingsButton", LanguageTextIDs.SETTINGS);
			LabelledButton(view, "TopPanel/MissionsButton", LanguageTextIDs.MISSIONS);
		}

		static void BuildInGameView(Transform container)
		{
			Transform view = BuildView<InGameView>(container, View.IN_GAME_VIEW, "TopPanel/PauseButton");
			view.Path("TopPanel/CurrentResourcesItem").Add<CurrentResourcesItem>();
			view.Path("TopPanel/WeeklyChallengeProgressItem").Add<WeeklyChallengeProgressItem>();
			view.Path("LeftPanel/HeadstartItem").Add<HeadstartItem>();
			view.Path("LeftPanel/ScoreTriplerItem").Add<ScoreTriplerItem>();
			view.Path("LeftPanel/HeadstartItem/Button").gameObject.AddComponent<Button>();
			view.Path("LeftPanel/ScoreTriplerItem/Button").gameObject.AddComponent<Button>();
			// Both rest just off the screen's left edge and slide in by their width.
			OffScreen(view.Path("LeftPanel/HeadstartItem"), -1);
			OffScreen(view.Path("LeftPanel/ScoreTriplerItem"), -1);
			// The banner MissionsManager shows when a mission is completed in a run.
			view.Path("TopPanel/MissionCompletedItem").Add<MissionCompletedItem>();
			view.Path("TopPanel/MissionCompletedItem/MissionText").gameObject.AddComponent<Text>();

			// One indicator per power-up type; ActivePowerupsPanel keys them by type.
			Transform activePowerups = view.Path("LeftPanel/ActivePowerupsPanel");
			activePowerups.Add<ActivePowerupsPanel>();
			foreach (PowerupTypes powerupType in Enum.GetValues(typeof(PowerupTypes)))
			{
				if (powerupType != PowerupTypes.None)
				{
					activePowerups.Child(powerupType + "Item").Add<ActivePowerupItem>().Set("powerupType", powerupType);
					string name = PowerupName(powerupType);
					if (name != null)
					{
						// The indicator's icon, as its name.
						Label(activePowerups, powerupType + "Item/PowerupIcon/Name", name);
					}
				}
			}

			// TutorialIndicatorUI takes child 0 as the arrow and child 1 as the text.
			Transform tutorialIndicator = view.Path("CenterPanel/TutorialIndicatorUI");
			tutorialIndicator.Add<TutorialIndicatorUI>();
			tutorialIndicator.Child("Arrow").gameObject.AddComponent<Image>();
			tutorialIndicator.Child("Text").gameObject.AddComponent<Text>();
		}

		/// <summary>
		/// The language key of a power-up's name (the shop's), or null for one that has none.
		/// </summary>
		static string PowerupName(PowerupTypes powerupType)
		{
			switch (powerupType)
			{
				case PowerupTypes.DoubleCoin:
					return LanguageTextIDs.COIN_DOUBLER;
				case PowerupTypes.CoinMagnet:
					return LanguageTextIDs.COIN_MAGNET;
				case PowerupTypes.Shield:
					return LanguageTextIDs.SHIELD;
				case PowerupTypes.ScoreDoubler:
					return LanguageTextIDs.SCORE_DOUBLER;
				case PowerupTypes.PowerJump:
					return LanguageTextIDs.HIGH_JUMP;
				case PowerupTypes.Boost:
					return LanguageTextIDs.BOOST;
				default:
					return null;
			}
		}

		static void BuildPauseView(Transform container)
		{
			Transform view = BuildResourcesView<PauseView>(container, View.PAUSE_VIEW);
			BuildCurrentMissionsItem(view.Path("CenterPanel/CurrentMissionsItem"));
			LabelledButton(view, "BottomPanel/ResumeButton", LanguageTextIDs.RESUME);
			LabelledButton(view, "BottomPanel/RestartButton", LanguageTextIDs.RESTART);
		}

		static void BuildEndGameMissionsView(Transform container)
		{
			Transform view = BuildResourcesView<EndGameMissionsView>(container, View.END_GAME_MISSIONS_VIEW);
			BuildCurrentMissionsItem(view.Path("CenterPanel/CurrentMissionsItem"));
			LabelledButton(view, "BottomPanel/NextButton", LanguageTextIDs.NEXT);
		}

		static void BuildEndGameScoreView(Transform container)
		{
			Transform view = BuildResourcesView<EndGameScoreView>(container, View.END_GAME_SCORE_VIEW);
			view.Path("CenterPanel/ResultsItem").Add<ResultsItem>().Set("_faceSprites", Sprites("ResultsFace", 8));
			view.Path("CenterPanel/TipTextItem").Add<TipTextItem>();
			view.Path("CenterPanel/PlayForPrizesButton").gameObject.AddComponent<Button>();
			LabelledButton(view, "BottomPanel/PlayButton", LanguageTextIDs.PLAY);
			LabelledButton(view, "BottomPanel/ShopButton", LanguageTextIDs.SHOP);
		}

		static void BuildMissionsView(Transform container)
		{
			Transform view = BuildView<MissionsView>(container, View.MISSIONS_VIEW, "MainMenuButton", "BottomPanel/WeeklyChallengeButton");
			BuildCurrentMissionsItem(view.Path("CenterPanel/CurrentMissionsItem"));
		}

		/// <summary>
		/// CurrentMissionsItem with its header and three MissionItems, one per mission slot.
		/// </summary>
		static void BuildCurrentMissionsItem(Transform item)
		{
			item.Add<CurrentMissionsItem>();
			Transform missionsPanel = item.Path("MissionsPanel");
			missionsPanel.Child("MissionsHeader").gameObject.AddComponent<Text>();
			for (int i = 0; i < 3; i++)
			{
				missionsPanel.Child("MissionItem" + (i + 1)).Add<MissionItem>();
			}
		}

		static void BuildFriendsScoresView(Transform container)
		{
			Transform view = BuildView<FriendsScoresView>(container, View.FRIENDS_SCORES_VIEW, "MainMenuButton",
				"CenterPanel/ScrollContent/FacebookLoginButton", "CenterPanel/ScrollContent/RewardedFacebookLoginButton",
				"CenterPanel/ScrollContent/InviteFacebookFriendsButton", "LeaderboardButton");
			view.Path("CenterPanel/ScrollContent/ScoreListItem").Add<ScoreListItem>();
		}

		static void BuildSettingsView(Transform container)
		{
			Transform view = BuildView<SettingsView>(container, View.SETTINGS_VIEW, "MainMenuButton");
			string buttons = "CenterPanel/ButtonsPanel/";
			LabelledButton(view, buttons + "SoundEffectsButton", LanguageTextIDs.SOUND_EFFECTS);
			LabelledButton(view, buttons + "MusicButton", LanguageTextIDs.MUSIC);
			LabelledButton(view, buttons + "NotificationsButton", LanguageTextIDs.NOTIFICATIONS);
			LabelledButton(view, buttons + "LanguageSelectButton", LanguageTextIDs.LANGUAGE_SELECT);
			LabelledButton(view, buttons + "AchievementsButton", LanguageTextIDs.ACHIEVEMENTS);
			LabelledButton(view, buttons + "InformationButton", LanguageTextIDs.INFORMATION);
			LabelledButton(view, buttons + "LogoutButton", LanguageTextIDs.LOGOUT);
			LabelledButton(view, buttons + "ResetTutorialButton", LanguageTextIDs.RESET_TUTORIAL);
			// The developers' way to LevelSelectView (no label: it has no language text).
			view.Path(buttons + "LevelSelectButton").gameObject.AddComponent<Button>();
		}

		static void BuildLanguageSelectView(Transform container)
		{
			Transform view = BuildView<LanguageSelectView>(container, View.LANGUAGE_SELECT_VIEW, "BackButton");
			Transform buttons = view.Path("CenterPanel/ButtonsPanel");
			foreach (string language in _LANGUAGES)
			{
				Transform item = buttons.Child(language + "Button");
				item.gameObject.AddComponent<Button>();
				item.Add<LanguageSelectItem>();
			}
			// SettingsView shows the icon whose name holds the current language's name.
			Transform settingsView = container.Find(View.SETTINGS_VIEW);
			Transform icons = settingsView.Path("CenterPanel/ButtonsPanel/LanguageSelectButton/IconsPanel");
			foreach (string language in _LANGUAGES)
			{
				icons.Child(language + "Icon").gameObject.AddComponent<Image>();
			}
		}

		static void BuildCharacterSelectView(Transform container, Transform characterHolder)
		{
			Transform view = BuildView<CharacterSelectView>(container, View.CHARACTER_SELECT_VIEW, "MainMenuButton",
				"SpaceScootersButton", "CenterPanel/PrevCharacterButton", "CenterPanel/NextCharacterButton",
				"CenterPanel/BuyButton", "CenterPanel/SelectButton");
			view.Path("TopPanel/CurrentResourcesItem").Add<CurrentResourcesItem>();
			view.GetComponent<CharacterSelectView>()
				.Set("_previewCharacterHolder", characterHolder)
				.Set("_faces", Sprites("CharacterFace", 4));
			// Outfit buttons go three to a panel, each into the panel's first child.
			Transform outfitsPanels = view.Path("CenterPanel/Outfits/OutfitsPanels");
			for (int i = 0; i < 2; i++)
			{
				outfitsPanels.Child("OutfitsPanel" + (i + 1)).Child("OutfitButtons");
			}
		}

		static void BuildGoldShopView(Transform container)
		{
			Transform view = BuildResourcesView<GoldShopView>(container, View.GOLD_SHOP_VIEW);
			view.Path("TopPanel/CoinsRewardedItem").Add<CoinsRewardedItem>();
			view.Path("BottomPanel/IAPShopButton").gameObject.AddComponent<Button>();
			view.Path("CenterPanel/ScrollContent/GetScooterButton").gameObject.AddComponent<Button>();
			view.Path("CenterPanel/ScrollContent/LikeUsFacebookPanel/LikeUsFacebookButton").gameObject.AddComponent<Button>();
		}

		static TapBattlePanel BuildTapBattlePanel(Transform canvas)
		{
			Transform panel = canvas.Child("TapBattlePanel");
			Text tapText = panel.Child("TapText").gameObject.AddComponent<Text>();
			tapText.fontSize = 60;
			TapBattlePanel tapBattlePanel = panel.Add<TapBattlePanel>()
				.Set("_tapSprite1", SceneTools.Sprite("Tap1"))
				.Set("_tapSprite2", SceneTools.Sprite("Tap2"))
				.Set("_tapText", tapText)
				.Set("_tapImage", panel.Child("TapImage").gameObject.AddComponent<Image>())
				.Set("_tapProgImage", panel.Child("TapProgress").gameObject.AddComponent<Image>());
			Label(panel, "TapText", LanguageTextIDs.TAP, true);
			return tapBattlePanel;
		}

		static void BuildDialogPanel(Transform canvas)
		{
			// The hit area is a full-screen button that advances the dialog; DialogPanel shows and
			// hides it with itself.
			GameObject hitArea = SceneTools.Node("DialogHitArea", canvas, true);
			hitArea.AddComponent<Image>();
			Button hitButton = hitArea.AddComponent<Button>();

			Transform panel = canvas.Child("DialogPanel");
			panel.gameObject.AddComponent<Image>();
			DialogPanel dialogPanel = panel.Add<DialogPanel>()
				.Set("_dialogHitArea", hitArea)
				.Set("_scaleUpCurve", SceneTools.Curve(0f, 1f))
				.Set("_scaleDownCurve", SceneTools.Curve(1f, 0f))
				.Set("_scaleUpSpeed", 4f)
				.Set("_scaleDownSpeed", 4f)
				.Set("_textLetterTime", 60f)
				.Set("_fadeInTapTextTime", 0.5f)
				.Set("_fadeInTapTextDelay", 1f)
				.Set("_panelColor", new Color(1f, 1f, 1f, 0f));
			Label(panel, "TapText", LanguageTextIDs.TAP);
			hitButton.onClick.AddListener(dialogPanel.Advance);
		}

		/// <summary>
		/// Places a sliding panel at the screen's left (side -1) or right (side 1) edge, just
		/// outside it (a canvas's origin is the screen's centre).
		/// </summary>
		static void OffScreen(Transform panel, int side)
		{
			RectTransform rectTransform = (RectTransform)panel;
			panel.localPosition = new Vector3(side * (Screen.width + rectTransform.rect.width) / 2f, 0f, 0f);
		}

		/// <summary>
		/// count blank sprites named prefix1..prefixN (the art stays blank).
		/// </summary>
		static Sprite[] Sprites(string prefix, int count)
		{
			Sprite[] sprites = new Sprite[count];
			for (int i = 0; i < count; i++)
			{
				sprites[i] = SceneTools.Sprite(prefix + (i + 1));
			}
			return sprites;
		}
	}
}
