/*
 * Builds the world map. Init loads the background, totals the stars, places ten sector slots from
 * prefabs, registers each slot as a tooltip trigger, and wires the back, tutorial, contribute and
 * sector buttons to their handlers. A sector click opens the map screen for the sector named on
 * the button, or a locked popup under one config value. The tutorial plays a full-screen movie
 * and, when the app resumes, starts the tutorial minigame. CrystalsBoughtPerIAP removes the badge
 * and sector 2's locked look. Clean unhooks the handlers and the tooltip.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using rechargedata;
using Garravel;
using UnityEngine;


public class WorldMapScreenController : SimpleScreen
{

    private UIButton _btnBack;
    private UIButton _btnTutorial;
    private List<UIButton> _btns;
    private User _user;
    private FacadeDataWrapper _data;
    private GameObject _lockedPrefab;
    private GameObject _openPrefab;
    private GameObject _perfectPrefab;
    private ToolTipController _tooltip;
    private Vector3 _addVector;
    private UISprite _buyFullVersion;
    private GameObject _sector2Unlocked;
    private ToolTipElm _sector2ToolTip;
    private bool _playing;
    private NumberFormatInfo _nfi;

    private void Awake()
    {
        _user = Facade.InstanceFacade.data.User;
        _data = Facade.InstanceFacade.data;
        _btns = new List<UIButton>();
        _lockedPrefab = Facade.prefabFactory.GetPrototype("MainWelririx/Screens/sub_elements/Sector_locked") as GameObject;
        _openPrefab = Facade.prefabFactory.GetPrototype("MainWelririx/Screens/sub_elements/Sector_open") as GameObject;
        _perfectPrefab = Facade.prefabFactory.GetPrototype("MainWelririx/Screens/sub_elements/Sector_perfect") as GameObject;
        // A fresh en-US format with "," grouping keeps the kWh total the same on every device
        // culture, for example 12345 as "12,345".
        _nfi = new CultureInfo("en-US", false).NumberFormat;
        _nfi.NumberGroupSeparator = ",";

        _tooltip = GetComponent<ToolTipController>();
        // Offset of (0, 140) added to each sector's position to place its tooltip.
        _addVector = new Vector3(0, 140);
    }

    public override void Init(GameObject view, ScreenData data)
    {
        base.Init(view, data);

        _btnBack = view.transform.FindChild("Back").GetComponent<UIButton>();
        EventDelegate.Add(_btnBack.onClick, onClick);
        _btns.Add(_btnBack);

        _btnTutorial = view.transform.FindChild("Tutorial").GetComponent<UIButton>();
        EventDelegate.Add(_btnTutorial.onClick, onClick);
        _btns.Add(_btnTutorial);

        String postFix = Garravel.UIResourcesQualityController.Instance.CurrentLevelPostfix;
        String resourceName = "MainWelririx/img" + postFix;
        UITexture bg = view.transform.FindChild("BG").GetComponent<UITexture>();
        // The background texture comes from the folder matching the current quality postfix.
        bg.mainTexture = Resources.Load(resourceName + "/WorldMap-BG") as Texture2D;

        int starsOnTotal = _data.dataProvider.Rounds.bestResultInSum(_user._id, "stars", null);
        UILabel stars = view.transform.FindChild("Stars_total/Stars").GetComponent<UILabel>();
        // The maximum allows three stars per story map, so 20 story maps give "x/60".
        stars.text = starsOnTotal + "/" + (_data.dataProvider.Maps.numRows("type", "story") * 3);

        List<Sector> listSector = _data.dataProvider.Sectors.getAll();

        Sector sec;
        // The first locked sector that has data clears firstLocked, so only that sector can show its
        // star requirement.
        bool firstLocked = true;

        // Sectors 1 to 10 are laid out by order. An order with no data gets a placeholder locked
        // slot with no name and no click handler.
        for (int i = 1; i < 11; i++)
        {
            sec = listSector.Find(delegate(Sector sector) { return sector.order == i; });
            if (sec == null)
            {
                sec = new Sector();
                sec.order = i;
                createLockedSector(view, sec, false, false);
            }
            else
            {
                // A sector is open when it is sector 1 and the tutorial was played, or when the
                // round at index (order-1)*5 has stars and the total stars meet rank_requirement.
                // For example, sector 3 checks round 10.
                if ((sec.order == 1 && _data.dataProvider.Rounds.hasPlayedTutorial()) || (_data.dataProvider.Rounds.hasStarsForRound((sec.order - 1) * 5) && starsOnTotal >= sec.rank_requirement))
                {
                    createSector(view, sec);
                }
                else
                {
                    // A sector is rank-locked when round (order-1)*5 has stars but the total falls
                    // short. For example, 40 stars against a requirement of 60 shows 60 on the
                    // slot.
                    bool rankLocked = (_data.dataProvider.Rounds.hasStarsForRound((sec.order - 1) * 5) && sec.rank_requirement > starsOnTotal && firstLocked);
                    createLockedSector(view, sec, rankLocked);
                    firstLocked = false;
                }
            }
        }

        int amountContribute = _data.dataProvider.Rounds.resultInSum(_user._id, 0);
        int crystalsContribute = ContributionDetails.getCrystals(amountContribute);
        // "n0" with _nfi prints whole numbers with comma groups, such as "12,345 kWh". The crystal
        // label shows "0" for zero or negative amounts and "+N" otherwise.
        view.transform.FindChild("Energy_total/value").GetComponent<UILabel>().text = amountContribute.ToString("n0", _nfi) + " kWh";
        view.transform.FindChild("Energy_total/Button/value").GetComponent<UILabel>().text = crystalsContribute <= 0 ? "0" : "+" + crystalsContribute;

        UIButton btnContribute = view.transform.Find("Energy_total/Button").GetComponent<UIButton>();
        EventDelegate.Add(btnContribute.onClick, onContribute);
        _btns.Add(btnContribute);

        if (!_data.dataProvider.Rounds.hasPlayedTutorial())
        {
            // Turns on the tutorial button's scale tween while the tutorial has not been played.
            _btnTutorial.GetComponent<TweenScale>().enabled = true;
        }

        initBuyFullVersionBadge();
        // The view must carry an AdDisplay, which gets this screen as its parent.
        view.transform.GetComponent<AdDisplay>().parent = this;
    }

    private void createLockedSector(GameObject view, Sector data, bool isRankLocked, bool assignBtn = true)
    {
        // The view must contain SectorPos/SectorN for each order N.
        GameObject lsPosition = view.transform.FindChild("SectorPos/Sector" + data.order).gameObject;
        GameObject sector = NGUITools.AddChild(view, _lockedPrefab);
        sector.transform.localPosition = lsPosition.transform.localPosition;
        sector.transform.FindChild("Name").GetComponent<UILabel>().text = "SECTOR " + data.order;

        // Every locked slot, with or without data, becomes a tooltip trigger offset by _addVector;
        // sector 1 uses its own locale key.
        ToolTipElm elm = new ToolTipElm();
        elm.position = sector.transform.localPosition + _addVector;
        elm.target = sector;
        // Rank-locked slots swap the plain lock for the rank lock and show the required stars.
        if (isRankLocked)
        {
            sector.transform.FindChild("locked").gameObject.SetActive(false);
            sector.transform.FindChild("rank_locked").gameObject.SetActive(true);
            sector.transform.FindChild("rank_locked/Stars").GetComponent<UILabel>().text = data.rank_requirement.ToString();
        }
        elm.locale = "btn_sector_locked";
        if (data.order == 1)
        {
            elm.locale = "btn_first_sector_locked";
        }

        Garravel.ArrayWrapper.Add(ref _tooltip.triggers, elm);

        // Placeholders, and slots created with assignBtn false, get no click handler; the others
        // play the Locked sound through onLocked.
        if (data.name == null || !assignBtn)
        {
            return;
        }

        UIButton btn = sector.GetComponent<UIButton>();
        EventDelegate.Add(btn.onClick, onLocked);
        _btns.Add(btn);
    }

    private void createSector(GameObject view, Sector data)
    {

        GameObject lsPosition = view.transform.FindChild("SectorPos/Sector" + data.order).gameObject;

        // 15 is the maximum the slot's star label shows, and reaching it selects the perfect
        // prefab.
        bool isSectorComplite = _data.dataProvider.Sectors.getTotalStarsOnSector(data._id) == 15;
        GameObject sector = GameObjectFactory.InstantiateWithDebug(isSectorComplite ? _perfectPrefab : _openPrefab) as GameObject;

        sector.transform.FindChild("Name").GetComponent<UILabel>().text = "SECTOR " + data.order;
        // Naming the object with the sector _id lets onClick find the sector again through
        // btn.name.
        sector.name = data._id;

        int starsOnTotal = _data.dataProvider.Sectors.getTotalStarsOnSector(data._id);

        sector.transform.FindChild("Stars").GetComponent<UILabel>().text = starsOnTotal + "/15";
        // The slot is parented before localPosition is set, so the slot position is taken in view
        // space.
        sector.transform.parent = view.transform;
        sector.transform.localPosition = lsPosition.transform.localPosition;

        ToolTipElm elm = new ToolTipElm();
        elm.position = sector.transform.localPosition + _addVector;
        elm.target = sector;

        // Under this config value, sector 2 gets the locked-look sprites and the buy-full tooltip.
        // It is remembered so CrystalsBoughtPerIAP can restore it.
        if (data.order == 2 && SQLite.Instance.Configs.getByKey("azf8kQeFWevagh3Q", "cjQUgVTq5xmp7jGO").value == "cjQUgVTq5xmp7jGO")
        {
            sector.transform.FindChild("Normal").GetComponent<UISprite>().spriteName = "Wordmap-Check-Locked-FV-01";
            sector.transform.FindChild("Pressed").GetComponent<UISprite>().spriteName = "Wordmap-Check-Locked-FV-02";

            elm.locale = "btn_sector_unlocked_buy_full";

            _sector2Unlocked = sector;
            _sector2ToolTip = elm;
        }
        else
        {
            elm.locale = "btn_sector_unlocked";
        }

        Garravel.ArrayWrapper.Add(ref _tooltip.triggers, elm);

        UIButton btn = sector.GetComponent<UIButton>();
        EventDelegate.Add(btn.onClick, onClick);
        _btns.Add(btn);
    }

    private void onClick()
    {
        // Dispatches on UIButton.current, since back, tutorial and every open sector share this
        // handler.
        UIButton btn = UIButton.current;
        if (btn == _btnBack)
        {
            Facade.PlaySound(new PlaySoundDescription("Button-Back", new FPlaySoundDescription("main.sfx", 1)));
            transitTo(new ScreenData(Screens.MAIN_START_SCREEN));
        }
        else if (btn == _btnTutorial)
        {
            Facade.InstanceFacade.StopMusic();
            StartCoroutine(playTutorial());
        }
        else
        {
            // Under the same config value, sectors past order 1 open the locked popup at slide 3
            // instead of the map.
            if (SQLite.Instance.Configs.getByKey("azf8kQeFWevagh3Q", "cjQUgVTq5xmp7jGO").value == "cjQUgVTq5xmp7jGO"
                && SQLite.Instance.Sectors.getBySectorId(btn.name).order > 1)
            {
                openPopup(new ScreenData(Screens.LOCKED_POPUP, new Hashtable(){
                    {"slide", 3}
                }));
            }
            else
            {
                Facade.PlaySound(new PlaySoundDescription("Button-Call-1", new FPlaySoundDescription("main.sfx", 1)));
                Hashtable sdata = new Hashtable();
                sdata["choosenSector"] = SQLite.Instance.Sectors.getBySectorId(btn.name);
                transitTo(new ScreenData(Screens.MAP, sdata));	
            }
        }
    }

    private void onLocked()
    {
        Facade.PlaySound(new PlaySoundDescription("Locked", new FPlaySoundDescription("main.sfx", 1)));
    }

    private IEnumerator playTutorial()
    {
        // Waits for the end of the frame before the movie starts. _playing tells
        // OnApplicationPause that a resume should start the tutorial map.
        yield return new WaitForEndOfFrame();

        _playing = true;

        Handheld.PlayFullScreenMovie("LPR-Tutorial.mp4", Color.black, FullScreenMovieControlMode.Full);
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        // Only a resume (pauseStatus false) after the movie started triggers the tutorial; pauses
        // are ignored.
        if (_playing && !pauseStatus)
        {
            StartCoroutine(startTutorial());
        }
    }

    private IEnumerator startTutorial()
    {
        yield return new WaitForEndOfFrame();

        Hashtable mapData = new Hashtable();
        // A UnityException while loading the tutorial map is swallowed and the screen stays; other
        // exceptions propagate.
        try
        {
            Map map = _data.dataProvider.Maps.getBySlug("tutorial");
            mapData["chosenMap"] = map._id;
            mapData["choosenSector"] = _data.dataProvider.Sectors.getBySectorId(map.sector_id);
            Facade.InstanceFacade.gameplayContext = new GamePlayContext(GamePlayType.TUTORIAL, mapData["chosenMap"].ToString());
            transitTo(new ScreenData(Screens.MINIGAME, mapData));
        }
        catch (UnityException) { }
    }

    private void onContribute()
    {
        // facebookconnected is true only for a non-null, non-empty facebook_id.
        openPopup(new ScreenData(Screens.CONTRIBUTE_POPUP, new Hashtable(){
            {"facebookconnected", _user.facebook_id != null && _user.facebook_id != String.Empty}
        }));
    }

    private void initBuyFullVersionBadge()
    {
        // Under this other config value no badge is shown and no handler is hooked.
        if (SQLite.Instance.Configs.getByKey("azf8kQeFWevagh3Q", "cjQUgVTq5xmp7jGO").value == "eLjW7V2dojHzLsmY")
        {
            return;
        }

        _buyFullVersion = transform.FindChild("FullVersionBadge").GetComponent<UISprite>();

        _buyFullVersion.gameObject.SetActive(true);
        UIEventListener.Get(_buyFullVersion.gameObject).onClick += BuyFullVersion;
    }

    private void BuyFullVersion(GameObject go)
    {
        // While isLocked is set, repeat taps are ignored; Unlock is invoked by name two seconds
        // later.
        if (isLocked)
        {
            return;
        }

        Invoke("Unlock", 2);
        isLocked = true;

        Facade.PlaySound(new PlaySoundDescription("Button-Normal", new FPlaySoundDescription("main.sfx", 1)));

        openPopup(new ScreenData(Screens.BUYFULLVERSION_POPUP));
    }

    protected override void CrystalsBoughtPerIAP(CustomEvent iapEvent)
    {
        if (_buyFullVersion != null)
        {
            // Unhooks and hides the badge, then gives sector 2 its normal sprites. The tooltip
            // element is the same object held in triggers, so changing its locale updates that
            // sector's tooltip text.
            UIEventListener.Get(_buyFullVersion.gameObject).onClick -= BuyFullVersion;

            _buyFullVersion.gameObject.SetActive(false);
            _buyFullVersion = null;
        }

        if (_sector2Unlocked != null)
        {
            _sector2Unlocked.transform.FindChild("Normal").GetComponent<UISprite>().spriteName = "Wordmap-Check-Blue-01";
            _sector2Unlocked.transform.FindChild("Pressed").GetComponent<UISprite>().spriteName = "Wordmap-Check-Blue-02";
            _sector2Unlocked = null;
            _sector2ToolTip.locale = "btn_sector_unlocked";
            _sector2ToolTip = null;
        }
    }

    public override void Clean()
    {
        _user = null;

        foreach (UIButton button in _btns)
        {
            EventDelegate.Remove(button.onClick, onClick);
        }

        _btns = null;
        _btnBack = null;
        _btnTutorial = null;
        _openPrefab = null;
        _lockedPrefab = null;
        _perfectPrefab = null;
        // _tooltip.Clean releases UICamera's generic handler claimed in ToolTipController.Awake.
        _tooltip.Clean();
        _tooltip = null;

        if (_buyFullVersion != null)
        {
            UIEventListener.Get(_buyFullVersion.gameObject).onClick -= BuyFullVersion;
            _buyFullVersion = null;
        }

        // base.Clean runs last, after this screen's references are dropped.
        base.Clean();
    }
}
