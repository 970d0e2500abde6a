// The scene table: each scene the code loads, as the objects that carry the project's scripts and their settings.
using UnityEngine;
using zillionaire.module.createname;
using zillionaire.module.dice;
using zillionaire.module.enterRoom;
using zillionaire.module.friends;
using zillionaire.module.herocard;
using zillionaire.module.item;
using zillionaire.module.login;
using zillionaire.module.main;
using zillionaire.module.shop;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>
		/// Maps each scene name to the method that builds its objects when that scene loads, then
		/// registers the fight scenes as well.
		/// </summary>
		public static void Register()
		{
			SceneTable.Register(GameBeh.MainLoadingScene, MainLoadingLogin);
			// The empty scene gets a builder that does nothing, so it has an entry in the table
			// but creates no objects.
			SceneTable.Register(GameBeh.EmptyScene, () => { });
			SceneTable.Register(GameBeh.MainScene, AthenaMain);
			RegisterFightScenes();
		}

		// The loading screen (its root goes when loading is done) and, once, the shared notification layer
		// (it keeps itself across loads).
		static void MainLoadingLogin()
		{
			// UIRoot makes a top-level root, so the loading script and its error panel live under
			// it; the error panel is created inactive.
			MainLoadingSceneBeh loading = UIRoot("SceneLoading").AddComponent<MainLoadingSceneBeh>();
			loading.errorPanel = Add<UpdateResErrorPanelBeh>(loading.gameObject, "UpdateResErrorPanel", false);
			// Both error-panel buttons send their message to the panel's own object, so
			// UpdateResErrorPanelBeh receives OnRetryButtonClick and OnBackButtonClick.
			Button(loading.errorPanel.gameObject, "RetryButton", loading.errorPanel.gameObject, "OnRetryButtonClick");
			Button(loading.errorPanel.gameObject, "BackButton", loading.errorPanel.gameObject, "OnBackButtonClick");

			if (CommonNotificationBeh.Instance() == null)
			{
				// With a null parent, Child skips SetParent, so the notification object sits at
				// the top of the scene rather than under the loading root.
				CommonNotificationBeh notification = Add<CommonNotificationBeh>(null, "CommonNotification");
				UIServerStateBeh state = Add<UIServerStateBeh>(notification.gameObject, "ServerState", false);
				state.messageLabel = Add<UILabel>(state.gameObject, "Message");
				// Button returns the button's GameObject, so the OK label becomes a child of the
				// button: ServerState, then ServerStateOKButton, then Label.
				state.okButtonLabel = Add<UILabel>(Button(state.gameObject, "ServerStateOKButton", state.gameObject, "OnOKButtonClick"), "Label");
				notification.serverState = state;
				// The disconnection panel starts inactive, and its NetDisconnectionScreen child
				// sends OnScreenClick back to the panel object.
				GameObject disconnection = Add<NetDisconnectionPanelBeh>(notification.gameObject, "NetDisconnection", false).gameObject;
				Button(disconnection, "NetDisconnectionScreen", disconnection, "OnScreenClick");
				notification.netDisconnectionGO = disconnection;
				// LoginRepeat is an inactive child with no script; the notification keeps only the
				// object.
				notification.loginRepeatGo = Child(notification.gameObject, "LoginRepeat", false);
				notification.existGamePanel = Add<AndroidBackKeyBeh>(notification.gameObject, "ExistGamePanel", false);
				Button(notification.existGamePanel.gameObject, "ExistGameButton", notification.existGamePanel.gameObject, "ExistGameClick");
				Button(notification.existGamePanel.gameObject, "CancelExistGameButton", notification.existGamePanel.gameObject, "CancelExistGameClick");
			}
		}

		// The main scene: the window manager with its windows and the shared pop-ups.
		static void AthenaMain()
		{
			// The window objects are all assigned before the buttons and the parts methods run,
			// because those steps read fields such as windows.Main.
			GameObject root = UIRoot("UI Root");
			WindowManagerBeh windows = Add<WindowManagerBeh>(root, "WindowManager");
			GameObject w = windows.gameObject;
			// Login and CreateName build their own inner objects, while the other windows start as
			// bare inactive objects.
			windows.Login = Login(w);
			windows.CreateName = CreateName(w);
			windows.Main = Window<UIMainScript>(w, "Main");
			windows.Dice = Window<UIDiceScript>(w, "Dice");
			windows.Hero = Window<UIHeroCardScript>(w, "Hero");
			windows.Item = Window<UIItemScript>(w, "Item");
			windows.Shop = Window<UIShopScript>(w, "Shop");
			windows.Friend = Window<UIFriendsScript>(w, "Friend");
			windows.FightLevel = Window<UIFightLevelSelectScene>(w, "FightLevel");
			windows.RoomModel = Window<UIEnterRoomScene>(w, "RoomModel");
			windows.AI = Window<UIFightAIScript>(w, "AI");
			windows.QuickRoom = Window<QuickRoomScene>(w, "QuickRoom");
			windows.QuickTeamRoom = Window<QuickTeamRoomScene>(w, "QuickTeamRoom");
			windows.CreateRoom = Window<CreatRoomScene>(w, "CreateRoom");
			windows.CreateTeamRoom = Window<CreatTeamRoomScene>(w, "CreateTeamRoom");

			// Each name gives both the child and the method, for example "Dice" makes a child
			// DiceButton of Main that sends DiceListener to Main.
			foreach (string button in new[] { "Dice", "Hero", "Item", "Friend", "Fight" })
				Button(windows.Main, button + "Button", windows.Main, button + "Listener");
			MainWindowParts(windows.Main);
			CardWindowParts(windows);
			FriendWindowParts(windows.Friend);
			RoomWindowParts(windows);

			// The shared pop-ups go under the UI root beside the window manager, not inside it.
			CommonUI(root);
			SoundPrefabs();
		}

		// Each job's part of the main scene, in a file of its own (Scenes.<Part>.cs).
		static partial void MainWindowParts(GameObject main);
		static partial void CardWindowParts(WindowManagerBeh windows);
		static partial void FriendWindowParts(GameObject friend);
		static partial void RoomWindowParts(WindowManagerBeh windows);
		/// <summary>
		/// A partial method with no implementing declaration is removed by the compiler together
		/// with its calls, so any of these parts can be left out without breaking the build.
		/// </summary>
		static partial void CommonUIParts(WindowCommonUI common);

		// The shared pop-ups: each stays hidden until the code shows it; the map chooser holds the map carousel.
		static void CommonUI(GameObject root)
		{
			WindowCommonUI common = Add<WindowCommonUI>(root, "WindowCommonUI");
			GameObject c = common.gameObject;
			// Each call pairs a pop-up with its buy method; for example, LessGold gets
			// LessGoldOKButton sending BuyGold and LessGoldCloseButton sending Close.
			common.lessTicket = Lack(c, "LessTicket", "BuyMiddleTicket");
			common.lessCreatTicket = Lack(c, "LessCreatTicket", "BuyCreatTicket");
			common.lessClover = Lack(c, "LessClover", "BuyClover");
			common.lessGold = Lack(c, "LessGold", "BuyGold");
			common.lessDiamond = Lack(c, "LessDiamond", "BuyDiamond");
			FriendInvitationBeh invite = Add<FriendInvitationBeh>(c, "FriendInvitation", false);
			invite.friendName = Add<UILabel>(invite.gameObject, "FriendName");
			invite.canEnterRoom = Child(invite.gameObject, "CanEnterRoom");
			invite.cantEnterRoom = Child(invite.gameObject, "CantEnterRoom");
			// The price and warning labels are children of CantEnterRoom, so they are only visible
			// while that branch is active.
			invite.ticketPriceLabel = Add<UILabel>(invite.cantEnterRoom, "TicketPrice");
			invite.warnBuyTicketLabel = Add<UILabel>(invite.cantEnterRoom, "WarnBuyTicket");
			common.friendInviteBeh = invite;
			// The map chooser starts inactive; the controller under it is created active but stays
			// hidden until its parent is shown.
			common.selectMapBeh = Add<SelectMapBeh>(c, "SelectMap", false);
			UIMapController maps = Add<UIMapController>(common.selectMapBeh.gameObject, "MapController");
			common.selectMapBeh.mapController = maps;
			// The ids are passed through params, so StarMap receives "301", "401" and "501", while
			// RandomMap passes none and adds nothing to its mapIdArr.
			maps.leftMapModel = Map(maps, "StarMap", MapType.Star, "301", "401", "501");
			maps.middleMapModel = Map(maps, "WorldMap", MapType.World, "302", "402", "502");
			maps.rightMapModel = Map(maps, "RandomMap", MapType.Random);
			// The slots run left, middle, right, the same order as the three map models above.
			maps.slots = new[] { Add<UIMovebleSlot>(maps.gameObject, "LeftSlot"), Add<UIMovebleSlot>(maps.gameObject, "MiddleSlot"), Add<UIMovebleSlot>(maps.gameObject, "RightSlot") };
			CommonUIParts(common);
		}

		// A "not enough ..." pop-up: its OK button calls the buy method (the code re-points it for tickets).
		static LackOfConsume Lack(GameObject parent, string name, string buy)
		{
			LackOfConsume lack = Add<LackOfConsume>(parent, name, false);
			GameObject go = lack.gameObject;
			lack.contextLabel = Add<UILabel>(go, "Context");
			lack.ticketSprite = Add<UISprite>(go, "TicketSprite");
			lack.ticketPriceLabel = Add<UILabel>(go, "TicketPrice");
			// GetComponent fetches the UIButtonMessage that Button has just added, so okBtn is the
			// component whose target and function the code can change.
			lack.okBtn = Button(go, name + "OKButton", go, buy).GetComponent<UIButtonMessage>();
			Button(go, name + "CloseButton", go, "Close");
			return lack;
		}

		static UIMapItemModel Map(UIMapController maps, string name, MapType type, params string[] mapIds)
		{
			// The sprite name equals the object name, and each item is appended to maps.items, so
			// that list follows the call order: Star, World, Random.
			UIMapItemModel item = Add<UIMapItemModel>(maps.gameObject, name);
			item.mapType = type;
			item.mapIdArr.AddRange(mapIds);
			item.spriteName = name;
			maps.items.Add(item);
			return item;
		}

		// The sound prefabs (Resources/Prefabs/Sound/NAME): an AudioSource with a clip of that name for every
		// value of the config's ConfigValue table and every fight map's music, so the audio pools' sources carry
		// their clips.
		static void SoundPrefabs()
		{
			// Each table's Map is tested against both types with as; a table of any other type
			// gives null for both and is skipped.
			foreach (config.ConfigData data in config.Config.Instance().ConfigDataList)
			{
				config.ConfigValueMap values = data.Map as config.ConfigValueMap;
				if (values != null && values.ConfigMap != null)
					foreach (config.ConfigValue value in values.ConfigMap.Values) SoundPrefab(value.Value);
				config.FightingMapConfigMap maps = data.Map as config.FightingMapConfigMap;
				if (maps != null && maps.ConfigMap != null)
					foreach (config.FightingMapConfig map in maps.ConfigMap.Values)
						foreach (string music in new[] { map.PreBackgroundMusic, map.TransBackgroundMusic, map.LastBackgroundMusic }) SoundPrefab(music);
			}
		}

		static void SoundPrefab(string name)
		{
			if (string.IsNullOrEmpty(name)) return;
			// The prefab is loaded as a Transform and its AudioSource is read; a clip that already
			// exists is kept, and only an empty source receives a new clip carrying the name.
			AudioSource source = ((Transform)Resources.Load("Prefabs/Sound/" + name, typeof(Transform))).GetComponent<AudioSource>();
			if (source.clip == null) source.clip = new AudioClip { name = name };
		}

		// The login window: UILoginScript finds its panels by name; the buttons call its methods by UIButtonMessage.
		static GameObject Login(GameObject parent)
		{
			GameObject login = Window<UILoginScript>(parent, "Login");
			GameObject method = Child(login, "LoginMethodPanel");
			Button(method, "GuestLoginButton", login, "ChooseMethodClick");
			Button(method, "AccountLoginButton", login, "ClickNormalLogin");
			GameObject panel = Child(login, "LoginPanel");
			// The scale tween is added disabled, so it does not run until the code enables it.
			panel.AddComponent<TweenScale>().enabled = false;
			GameObject account = Child(panel, "AccountInput");
			account.AddComponent<UIInput>();
			Add<UILabel>(account, "Label");
			GameObject password = Child(panel, "PasswordInput");
			password.AddComponent<UIInput>();
			Add<UILabel>(password, "Label");
			Button(panel, "LoginButton", login, "AccountLoginListener");
			Button(panel, "CloseLoginPanelButton", login, "CloseLoginPanel");
			Child(login, "MaskPanel");
			Child(login, "PopupList").AddComponent<UIPopupList>();
			// The clear-account button's object is stored on the login script itself, unlike the
			// other login buttons, which are only wired by message.
			login.GetComponent<UILoginScript>().clearAccountBtn = Button(login, "ClearAccountButton", login, "ClearAccountListener");
			return login;
		}

		// The create-name window: the carousel's slot layout (centre first, z as depth), the hero info board,
		// the role confirm button, the name box (input, create and close buttons) and the refusal box.
		static GameObject CreateName(GameObject parent)
		{
			GameObject go = Window<UICreateNameScript>(parent, "CreateName");
			UICreateNameScript createName = go.GetComponent<UICreateNameScript>();
			// Index 0 is the centre slot at depth 10; each following pair mirrors x, with ±220 at
			// depth 6 and ±380 at depth 2, and fullRoleScal uses the same indices (1, 0.7, 0.5).
			createName.fullRolePos = new[] { new Vector3(0, 0, 10), new Vector3(220, 20, 6), new Vector3(-220, 20, 6), new Vector3(380, 40, 2), new Vector3(-380, 40, 2) };
			createName.fullRoleScal = new[] { Vector3.one, new Vector3(0.7f, 0.7f, 1), new Vector3(0.7f, 0.7f, 1), new Vector3(0.5f, 0.5f, 1), new Vector3(0.5f, 0.5f, 1) };
			createName.tweenTime = new[] { 0.2f, 0.15f };
			UICreateNameDescribe describe = Add<UICreateNameDescribe>(go, "InfoCharactor");
			describe.maxPerLine = 12;
			describe.roleNameLabel = Add<UILabel>(describe.gameObject, "RoleName");
			describe.describeLabel = Add<UILabel>(describe.gameObject, "Describe");
			describe.gameObject.AddComponent<TweenAlpha>().enabled = false;
			createName.objInfoCharactor = describe.gameObject;
			// This button and the name-box and confirm buttons below all target the window object
			// go, so UICreateNameScript handles them rather than the box scripts.
			Button(go, "ConfirmRoleButton", go, "ConfirmYourRole");

			UICreateNameNickname nickname = Add<UICreateNameNickname>(go, "CreateNameBox", false);
			GameObject input = Child(nickname.gameObject, "NameInput");
			Add<UILabel>(input, "Label");
			nickname.nameInput = input.AddComponent<UIInput>();
			Button(nickname.gameObject, "CreateNameButton", go, "CreateYourName");
			Button(nickname.gameObject, "CloseNameButton", go, "CloseCreateNameBoard");
			createName.objBoxCreateName = nickname.gameObject;

			UICreateNameConfirm confirm = Add<UICreateNameConfirm>(go, "ConfirmBox", false);
			confirm.nickName = Add<UILabel>(confirm.gameObject, "Message");
			Button(confirm.gameObject, "ConfirmOKButton", go, "CloseConfirmBoard");
			createName.objBoxConfirm = confirm.gameObject;
			return go;
		}

		// A window object (inactive until the window manager shows it) with the script that GetCurrentUIWindow<T> expects.
		static GameObject Window<T>(GameObject parent, string name) where T : AbsUIWindow
		{
			// Returns the GameObject, not the script; callers that need the script use
			// GetComponent, as CreateName does.
			return Add<T>(parent, name, false).gameObject;
		}

		static GameObject UIRoot(string name)
		{
			// The root has no parent, and its Container widget child is created active.
			GameObject root = new GameObject(name);
			root.AddComponent<UIRoot>();
			Add<UIWidget>(root, "Container");
			root.AddComponent<UIResolutionAdapter>();
			return root;
		}

		static GameObject Button(GameObject parent, string name, GameObject target, string function)
		{
			GameObject go = Child(parent, name);
			// The BoxCollider lets the button receive clicks, and UIButtonMessage then sends
			// functionName to target.
			go.AddComponent<BoxCollider>();
			UIButtonMessage message = go.AddComponent<UIButtonMessage>();
			message.target = target;
			message.functionName = function;
			return go;
		}

		static GameObject Child(GameObject parent, string name, bool active = true)
		{
			GameObject go = new GameObject(name);
			// Passing false keeps the new object's local position at zero under the parent; a
			// child of an inactive parent stays hidden even when active is true.
			if (parent != null) go.transform.SetParent(parent.transform, false);
			go.SetActive(active);
			return go;
		}

		static T Add<T>(GameObject parent, string name, bool active = true) where T : Component
		{
			// The component goes on a fresh child, so it takes that child's active state: Add with
			// active false yields an inactive object.
			GameObject go = Child(parent, name, active);
			return go.AddComponent<T>();
		}

		// A button that sends its id to the receiver's method (the code sets the id, and where function is null
		// the method too).
		static ButtonIdScript IdButton(GameObject parent, string name, GameObject receiver, string function = null, bool active = true)
		{
			ButtonIdScript button = Add<ButtonIdScript>(parent, name, active);
			button.gameObject.AddComponent<BoxCollider>();
			button.messageReceiver = receiver;
			// funcName may be left null here, for the caller to fill in together with the id.
			button.funcName = function;
			return button;
		}

		// count labels named name + first, name + (first + 1), ...
		static UILabel[] Labels(GameObject parent, string name, int count, int first = 0)
		{
			UILabel[] labels = new UILabel[count];
			// For example, Labels(p, "Star", 3, 1) makes Star1, Star2 and Star3 at indices 0 to 2;
			// a count of 0 returns an empty array.
			for (int i = 0; i < count; i++) labels[i] = Add<UILabel>(parent, name + (first + i));
			return labels;
		}
	}
}
