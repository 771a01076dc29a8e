/*
 * Builds a paged grid of level buttons for one named level group and scrolls between the pages.
 * Awake looks the group up in the levels container, destroys any earlier pages and icons, then
 * creates one icon per scene entry, filling pages of row times column icons and stacking the pages
 * downward or side by side. Start and OnEnable build an optional row of page indicator images and
 * publish the page count to the static LevelManager_Data. FixedUpdate reads the current page and
 * speed from that shared data, which the page switch buttons and level button selection also
 * write, and moves the container one step toward that page each physics step.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Chooses whether Awake stacks pages downward with a step of 750 or to the right with a step of
/// 1250, and which axis FixedUpdate animates.
/// </summary>
public enum AnimationPage { Vertical, Horizontal }

public class LevelManager_LevelPage : MonoBehaviour
{
    /// <summary>
    /// Must equal a GroupName in the container's Groups; if none match, Awake logs a message and
    /// builds nothing.
    /// </summary>
    public string GroupName;
    /// <summary>
    /// Overwritten in Awake with the number of scene entries in the matching group, which is how
    /// many icons get built.
    /// </summary>
    public int LevelsCount;

    /// <summary>
    /// Optional button prefab; when null, each icon is loaded from the LevelButton resource
    /// instead.
    /// </summary>
    public GameObject icon;

    /// <summary>
    /// Page containers built by Awake, one for every row times column icons; its count sizes the
    /// indicator and the shared page maximum.
    /// </summary>
    public List<Transform> Page = new List<Transform>();

    public AnimationPage _AnimationPage;
    /// <summary>
    /// True for vertical paging and false for horizontal; it selects the branch FixedUpdate
    /// animates.
    /// </summary>
    bool AnimationMode;

    /// <summary>
    /// Every built icon. Awake destroys these and the Page entries before rebuilding, so the layout
    /// is not duplicated.
    /// </summary>
    public List<Transform> Levels = new List<Transform>();
    /// <summary>
    /// Spacing between icon centres: with 5 columns and 200, the icons sit at x -400, -200, 0, 200
    /// and 400.
    /// </summary>
    public float OffsetX = 200;
    public float OffsetY = 250;
    /// <summary>
    /// Awake overwrites this with 750 for vertical or -1250 for horizontal, so the inspector value
    /// is replaced.
    /// </summary>
    public float PageStep = 750;

    /// <summary>
    /// Copy of the shared 1-based page number, refreshed at the start of each FixedUpdate.
    /// </summary>
    public int CurrentPage;

    [Range(1, 3)]
    public int row = 2;
    [Range(1, 7)]
    public int column = 5;

    private RectTransform RectTransform;

    /// <summary>
    /// Copied to the shared speed in Start; FixedUpdate then overwrites this field from the shared
    /// value.
    /// </summary>
    public int PageChangeSpeed = 5;

    public float TargerRectPosY;
    public float CurrentRectPosY;
    /// <summary>
    /// How far past the page the target is pushed during an animated page change, which makes the
    /// container overshoot before it settles.
    /// </summary>
    private float AnimOffset = 65;
    /// <summary>
    /// Overshoot added to the next step's target; FixedUpdate sets it to +65, -65 or 0.
    /// </summary>
    public float AminRectPosY;

    /// <summary>
    /// Horizontal counterparts. AminRectPosX is never set in this class, so it keeps its inspector
    /// value.
    /// </summary>
    public float TargerRectPosX;
    public float CurrentRectPosX;
    public float AminRectPosX;


    /// <summary>
    /// Icons per page, row times column; used to start new pages and to map a selected level to its
    /// page.
    /// </summary>
    private int NumIcon;
    private int TargerPageNum;
    private int Startpos;


    LevelManager_LevelsContainer _LevelManager_LevelsContainer;

    /// <summary>
    /// lvlScriptNum counts icons built so far and lvlPageNum counts pages built; Start and OnEnable
    /// reuse lvlPageNum as the page count.
    /// </summary>
    int lvlScriptNum;
    int lvlPageNum;

    RectTransform Group;

    /// <summary>
    /// Position of the next icon inside its page.
    /// </summary>
    float PosX;
    float PosY;
    float NextPage;
    int GroupNumName;

    /// <summary>
    /// Turns on the page indicator built by Start and OnEnable and its highlight in FixedUpdate.
    /// </summary>
    public bool Useparameter;
    public Sprite BackgroundImag;
    public Sprite SelectImag;
    public int widthSprite;
    public int heightSprite;
    public int OffsetXImag;
    public int PosYImag;
    /// <summary>
    /// One indicator image per page; index 0 belongs to page 1.
    /// </summary>
    public List<Image> _PageIcon = new List<Image>();
    Canvas canvas;

    /// <summary>
    /// Rebuilds the level grid from the container, then lays out the pages and sets the step and
    /// starting position for the chosen paging direction.
    /// </summary>
    void Awake()
    {
        RectTransform = GetComponent<RectTransform>();
        _LevelManager_LevelsContainer = LevelManager_Functions.LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
        NumIcon = row * column;
        // First Canvas found in the scene; the page indicator is parented to it.
        canvas = (Canvas)FindObjectOfType(typeof(Canvas));

        bool containGroupName = false;
        int index = 0;

        // The loop does not stop at a match, so if two groups share the name, the last one is
        // used.
        for (int i = 0; i < _LevelManager_LevelsContainer.Groups.Count; i++)
        {
            if(GroupName == _LevelManager_LevelsContainer.Groups[i].GroupName)
            {
                containGroupName = true;
                index = i;
                 LevelsCount = _LevelManager_LevelsContainer.Groups[index].SceneObject_.Count;
            }
        }

        if (!containGroupName)
        {
            Debug.Log("Incorrect GroupName in LevelManager");
        }

        // Delete old object
        if (containGroupName)
        {
            int index_;
            index_ = 0;
            // Destroys icons left from any earlier build and skips null entries; the list itself
            // is cleared after the loop.
            foreach (var item in Levels)
            {
                if (Levels[index_] != null)
                {
                    DestroyImmediate(Levels[index_].gameObject);
                }

                index_++;
            }
            Levels.Clear();

            index_ = 0;
            foreach (var item in Page)
            {
                if (Page[index_] != null)
                {
                    DestroyImmediate(Page[index_].gameObject);
                }

                index_++;
            }
            Page.Clear();

            // Both counters start at 0, so the equality check below creates page 1 before the
            // first icon.
            lvlScriptNum = 0;
            lvlPageNum = 0;


            // Top row height, with OffsetY 250: one row sits at 0; two rows at 125 and -125; three
            // rows at 187.5, -62.5 and -312.5, because row / 2 is integer division giving 1.
            if (row == 1)
                PosY = 0;

            else if (row == 2)
                PosY = OffsetY / 2;

            else if (row == 3)
                PosY = row / 2 * OffsetY - OffsetY / 4;

            // First column x: with OffsetX 200, four columns start at -300 (then -100, 100, 300)
            // and five start at -400.
            if (column % 2 == 0)
            {
                PosX = -(column / 2) * OffsetX + OffsetX / 2;
            }

            else
            {
                PosX = -(column / 2) * OffsetX;
            }

            // Levels was just cleared, so this holds whenever the group has at least one scene.
            if (Levels.Count < LevelsCount)
            {
                if (lvlScriptNum == lvlPageNum)
                {
                    lvlPageNum++;
                    Group = new GameObject().AddComponent<RectTransform>();
                    Group.name = "Page " + lvlPageNum.ToString();
                    Group.transform.SetParent(transform);
                    Group.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                    Group.transform.localScale = new Vector3(1, 1, 1);
                    Page.Add(Group.transform);   
                }

                for (int i = lvlScriptNum; i < LevelsCount; i++)
                {
                    // Starts the next page once the built icons fill whole pages: with 10 per
                    // page, the eleventh icon (lvlScriptNum 10) gives 10 / 10 = 1, which equals
                    // the one page so far, so page 2 begins.
                    if (lvlScriptNum / NumIcon == lvlPageNum)
                    {
                        lvlPageNum++;
                        Group = new GameObject().AddComponent<RectTransform>();
                        Group.name = "Page " + lvlPageNum.ToString();
                        Group.transform.SetParent(transform);
                        Group.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                        Group.transform.localScale = new Vector3(1, 1, 1);
                        Page.Add(Group.transform);
                    }


                    GameObject levelIconGameObject;

                    if (icon != null)
                    {
                        levelIconGameObject = Instantiate(icon);
                    }

                    else
                    {
                        levelIconGameObject = Instantiate(Resources.Load("LevelButton", typeof(GameObject))) as GameObject;
                    }
                    levelIconGameObject.name = "Level " + (lvlScriptNum + 1).ToString();
                    levelIconGameObject.transform.SetParent(Group.transform);
                    levelIconGameObject.transform.localPosition = new Vector3(PosX, PosY, 0);
                    levelIconGameObject.transform.localScale = new Vector3(1, 1, 1);

                    // Icons without this component are placed but get no level data. AwakeInit
                    // must come after these assignments because it reads them.
                    if (levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>() != null)
                    {
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().GroupNum = index;
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().GroupName = GroupName.ToString();
                        // Level numbers are 1-based within the group; OnSelect reports this number
                        // to the shared data.
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().LevelNumTex.text = (i + 1).ToString();
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().LevelNum = i + 1;
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().LevelName = _LevelManager_LevelsContainer.Groups[index].SceneObject_[i].NameScene;
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().Argument = _LevelManager_LevelsContainer.Groups[index].SceneObject_[i].Argument;
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().UnLocked = _LevelManager_LevelsContainer.Groups[index].SceneObject_[i].UnLocked;
                        levelIconGameObject.GetComponent<LevelManager_LevelsGroupsButtons>().AwakeInit();
                    }
                    
                    Levels.Add(levelIconGameObject.transform);

                    lvlScriptNum++;

                    // Moves one column right and wraps to a new row past column / 2 * OffsetX (400
                    // with 5 columns and 200). Below the last row, PosY returns to the top height;
                    // this happens exactly when a page is full, so the next page starts at its
                    // top.
                    PosX = PosX + OffsetX;
                    if (column % 2 == 0)
                    {
                        if (PosX > (column / 2) * OffsetX)
                        {
                            PosX = -(column / 2) * OffsetX + OffsetX / 2;
                            PosY = PosY - OffsetY;
                            if (row == 1)
                            {
                                if (PosY < 0)
                                    PosY = 0;
                            }
                            else if (row == 2)
                            {
                                // Two rows with OffsetY 250: 125, then -125, then -375, which is
                                // below -125 and resets to 125.
                                if (PosY < -OffsetY / 2)
                                    PosY = OffsetY / 2;
                            }
                            else if (row == 3)
                            {
                                
                                // Past the third row (below -1.75 times OffsetY) it wraps to the
                                // top-row height of 0.75 times OffsetY set at the start.
                                if (PosY < -(1.75f * OffsetY))
                                    PosY = (0.75f * OffsetY);
                            }

                        }
                    }

                    else if (PosX > (column / 2) * OffsetX)
                    {
                        PosX = -(column / 2) * OffsetX;
                        PosY = PosY - OffsetY;

                        if (row == 1)
                        {
                            if (PosY < 0)
                                PosY = 0;
                        }
                        else if (row == 2)
                        {
                            if (PosY < -OffsetY / 2)
                                PosY = OffsetY / 2;
                        }
                        else if (row == 3)
                        {
                            if (PosY < -(1.75f * OffsetY))
                                PosY = (0.75f * OffsetY);

                        }
                    }
                }
            }

            // Vertical places page n at y = -(n-1)*750, and a positive step raises the container
            // to show it. Horizontal places page n at x = (n-1)*1250, and a negative step moves
            // the container left.
            switch (_AnimationPage)
            {
                case AnimationPage.Vertical:
                    Debug.Log("AnimationPage.Vertical");
                    int widthBack = 0;
                    for (int i = 0; i < Page.Count; i++)
                    {
                        Page[i].transform.localPosition = new Vector3(0, widthBack, 0);
                        widthBack -= 750;
                    }
                    widthBack = 0;
                    PageStep = 750;
                    CurrentRectPosY = RectTransform.localPosition.y;
                    TargerRectPosY = CurrentRectPosY;
                    AnimationMode = true;
                    break;

                case AnimationPage.Horizontal:
                    Debug.Log("AnimationPage.Horizontal");
                    widthBack = 0;
                    for (int i = 0; i < Page.Count; i++)
                    {
                        Page[i].transform.localPosition = new Vector3(widthBack, 0, 0);
                        widthBack+=1250;
                    }
                    widthBack = 0;
                    PageStep = -1250;
                    CurrentRectPosX = RectTransform.localPosition.x;
                    TargerRectPosX = CurrentRectPosX;
                    AnimationMode = false;
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Group not found: nothing is built or destroyed, but the direction and step are still
            // set so FixedUpdate can run.
            switch (_AnimationPage)
            {
                case AnimationPage.Vertical:
                    PageStep = 750;
                    CurrentRectPosY = RectTransform.localPosition.y;
                    TargerRectPosY = CurrentRectPosY;
                    AnimationMode = true;
                    break;
                case AnimationPage.Horizontal:
                    PageStep = -1250;
                    CurrentRectPosX = RectTransform.localPosition.x;
                    TargerRectPosX = CurrentRectPosX;
                    AnimationMode = false;
                    break;
                default:
                    break;
            }


        }
    }

    /// <summary>
    /// Runs once after Awake and after the first OnEnable, so it removes the indicator OnEnable
    /// just built and builds it again, then resets paging to page 1.
    /// </summary>
    void Start()
    {
        NumIcon = row * column;

        // Find matches by name anywhere in the loaded scenes, and only among active objects.
        if (GameObject.Find("PageIcons") != null)
        {
            DestroyImmediate(GameObject.Find("PageIcons"));
        }

        if (Useparameter)
        {
            _PageIcon = new List<Image>();
            lvlPageNum = Page.Count;
            int width;

            // Centres the indicators: 3 pages with OffsetXImag 40 sit at -40, 0 and 40; 4 pages
            // start at -80 + 20 = -60. Both divisions are integer division.
            if (lvlPageNum % 2 == 0)
            {
                width = -(lvlPageNum / 2) * OffsetXImag + OffsetXImag / 2;
            }
            else
            {
                width = -(lvlPageNum / 2) * OffsetXImag;
            }

            GameObject BackgroundImageNew = new GameObject();
            BackgroundImageNew.name = "PageIcons";
            BackgroundImageNew.transform.SetParent(canvas.transform);
            BackgroundImageNew.AddComponent<RectTransform>();
            BackgroundImageNew.GetComponent<RectTransform>().localPosition = new Vector2(0, PosYImag);
            // The bottom-centre anchors and pivot keep the indicator row at the bottom middle of
            // the canvas.
            BackgroundImageNew.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
            BackgroundImageNew.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
            BackgroundImageNew.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0f);
            BackgroundImageNew.transform.localScale = new Vector3(1, 1, 1);


            for (int i = 0; i < lvlPageNum; i++)
            {
                GameObject icon = new GameObject();
                icon.name = "Background page " + (i + 1).ToString();
                icon.transform.SetParent(BackgroundImageNew.transform);
                icon.AddComponent<RectTransform>();
                icon.AddComponent<Image>();
                icon.GetComponent<RectTransform>().localPosition = new Vector2(width, PosYImag);
                icon.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
                icon.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
                icon.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0f);
                icon.transform.localScale = new Vector3(1, 1, 1);
                icon.GetComponent<RectTransform>().sizeDelta = new Vector2(widthSprite, heightSprite);
                icon.GetComponent<Image>().sprite = BackgroundImag;
                _PageIcon.Add(icon.GetComponent<Image>());
                width += OffsetXImag;

                if (lvlPageNum % 2 == 0)
                {
                    if (PosX > (lvlPageNum / 2) * OffsetXImag)
                    {
                        PosX = -(lvlPageNum / 2) * OffsetXImag + OffsetXImag / 2;
                    }

                }

                else if (PosX > (lvlPageNum / 2) * OffsetXImag)
                {
                    PosX = -(lvlPageNum / 2) * OffsetXImag;
                }
            }
        }
        // Puts the container at its rest position; FixedUpdate moves it toward the current page
        // from here.
        RectTransform.localPosition = new Vector3(0, 0, 0);
        
        // One more than the page count: valid pages run from 1 to MaxPages - 1, the bound used by
        // the page loop in FixedUpdate and by the switch buttons.
        LevelManager_Data.LevelManager_MaxPages = Page.Count + 1; 
        LevelManager_Data.LevelManager_Page = 1;
        LevelManager_Data.LevelManager_SpeedPageSpeed = PageChangeSpeed;
        LevelManager_Data.LevelManager_OverMoveBool = false;
        // Sets the physics step to 50 steps per second, so the speeds in FixedUpdate are units per
        // 0.02 seconds; the setting applies to the whole game.
        Time.fixedDeltaTime = 0.02f;
    }

    /// <summary>
    /// Runs on each activation, including the first, before Start. It rebuilds the indicator and
    /// snaps the container to 0 without resetting the shared page, so FixedUpdate scrolls back to
    /// the remembered page.
    /// </summary>
    void OnEnable()
    {
        NumIcon = row * column;

        if (GameObject.Find("PageIcons") != null)
        {
            DestroyImmediate(GameObject.Find("PageIcons"));
        }

        if (Useparameter)
        {
            _PageIcon = new List<Image>();
            lvlPageNum = Page.Count;
            int width;

            if (lvlPageNum % 2 == 0)
            {
                width = -(lvlPageNum / 2) * OffsetXImag + OffsetXImag / 2;
            }
            else
            {
                width = -(lvlPageNum / 2) * OffsetXImag;
            }

            GameObject BackgroundImageNew = new GameObject();
            BackgroundImageNew.name = "PageIcons";
            BackgroundImageNew.transform.SetParent(canvas.transform);
            BackgroundImageNew.AddComponent<RectTransform>();
            BackgroundImageNew.GetComponent<RectTransform>().localPosition = new Vector2(0, PosYImag);
            BackgroundImageNew.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
            BackgroundImageNew.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
            BackgroundImageNew.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0f);
            BackgroundImageNew.transform.localScale = new Vector3(1, 1, 1);


            for (int i = 0; i < lvlPageNum; i++)
            {
                GameObject icon = new GameObject();
                icon.name = "Background page " + (i + 1).ToString();
                icon.transform.SetParent(BackgroundImageNew.transform);
                icon.AddComponent<RectTransform>();
                icon.AddComponent<Image>();
                icon.GetComponent<RectTransform>().localPosition = new Vector2(width, PosYImag);
                icon.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
                icon.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
                icon.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0f);
                icon.transform.localScale = new Vector3(1, 1, 1);
                icon.GetComponent<RectTransform>().sizeDelta = new Vector2(widthSprite, heightSprite);
                icon.GetComponent<Image>().sprite = BackgroundImag;
                _PageIcon.Add(icon.GetComponent<Image>());
                width += OffsetXImag;

                if (lvlPageNum % 2 == 0)
                {
                    if (PosX > (lvlPageNum / 2) * OffsetXImag)
                    {
                        PosX = -(lvlPageNum / 2) * OffsetXImag + OffsetXImag / 2;
                    }

                }

                else if (PosX > (lvlPageNum / 2) * OffsetXImag)
                {
                    PosX = -(lvlPageNum / 2) * OffsetXImag;
                }
            }
        }
        RectTransform.localPosition = new Vector3(0, 0, 0);

        LevelManager_Data.LevelManager_MaxPages = Page.Count + 1;
    }



    /// <summary>
    /// Runs the scroll animation and the indicator highlight each physics step, then switches page
    /// when the selected level button lies on another page.
    /// </summary>
    void FixedUpdate()
    {
        PageChangeSpeed = LevelManager_Data.LevelManager_SpeedPageSpeed;
        CurrentPage = LevelManager_Data.LevelManager_Page;


        if (AnimationMode)
        {
            // Page 1 gives 0; page 3 with a step of 750 gives 1500, which lifts the page placed at
            // y -1500 into view. AminRectPosY is set below, so this uses the previous step's
            // overshoot.
            TargerRectPosY = (CurrentPage * PageStep) - PageStep + AminRectPosY;
            CurrentRectPosY = RectTransform.localPosition.y;

            // Outside an animated page change, the speed stays at 5.
            if (!LevelManager_Data.LevelManager_OverMoveBool)
            {
                LevelManager_Data.LevelManager_SpeedPageSpeed = 5;
            }

            // During a page change, the target is pushed 65 past the page in the direction of
            // travel; otherwise the offset is 0.
            if (CurrentRectPosY < TargerRectPosY && LevelManager_Data.LevelManager_OverMoveBool)
            {
                AminRectPosY = AnimOffset;
            }

            else
            {
                AminRectPosY = 0;
            }

            if (CurrentRectPosY > TargerRectPosY && LevelManager_Data.LevelManager_OverMoveBool)
            {
                AminRectPosY = -AnimOffset;
            }

            // A page change starts with speed -10, so the first steps move away from the target
            // until the speed climbs past 0.
            if (CurrentRectPosY != TargerRectPosY)
            {
                if (CurrentRectPosY > TargerRectPosY)
                {
                    CurrentRectPosY = CurrentRectPosY - LevelManager_Data.LevelManager_SpeedPageSpeed;
                    RectTransform.localPosition = new Vector3(0, CurrentRectPosY, 0);
                }

                if (CurrentRectPosY < TargerRectPosY)
                {
                    CurrentRectPosY = CurrentRectPosY + LevelManager_Data.LevelManager_SpeedPageSpeed;
                    RectTransform.localPosition = new Vector3(0, CurrentRectPosY, 0);
                }

                // Within 10 units, it snaps to the target and ends the page change. The next steps
                // drop the overshoot and reset the speed to 5, so the container settles back onto
                // the page.
                if (Mathf.Abs(CurrentRectPosY - TargerRectPosY) < 10)
                {
                    CurrentRectPosY = TargerRectPosY;
                    RectTransform.localPosition = new Vector3(0, CurrentRectPosY, 0);
                    LevelManager_Data.LevelManager_OverMoveBool = false;
                }

                // Speeds up by 1 per step while more than half a page away, then slows by 1 per
                // step but not below 2.
                if (Mathf.Abs(TargerRectPosY - CurrentRectPosY) > PageStep / 2)
                {
                    LevelManager_Data.LevelManager_SpeedPageSpeed++;
                }

                else if (LevelManager_Data.LevelManager_SpeedPageSpeed > 2)
                {
                    LevelManager_Data.LevelManager_SpeedPageSpeed--;
                }           
            }
        }

        else
        {
            // Page 3 with a step of -1250 gives -2500, which moves the page placed at x 2500 into
            // view.
            TargerRectPosX = (CurrentPage * PageStep) - PageStep + AminRectPosX;
            CurrentRectPosX = RectTransform.localPosition.x;

            if (!LevelManager_Data.LevelManager_OverMoveBool)
            {
                LevelManager_Data.LevelManager_SpeedPageSpeed = 5;
            }

            if (CurrentRectPosX != TargerRectPosX)
            {
                if (CurrentRectPosX > TargerRectPosX)
                {
                    CurrentRectPosX = CurrentRectPosX - LevelManager_Data.LevelManager_SpeedPageSpeed;
                    RectTransform.localPosition = new Vector3(CurrentRectPosX, 0, 0);
                }

                if (CurrentRectPosX < TargerRectPosX)
                {
                    CurrentRectPosX = CurrentRectPosX + LevelManager_Data.LevelManager_SpeedPageSpeed;
                    RectTransform.localPosition = new Vector3(CurrentRectPosX, 0, 0);
                }

                if (Mathf.Abs(CurrentRectPosX - TargerRectPosX) < 10)
                {
                    CurrentRectPosX = TargerRectPosX;
                    RectTransform.localPosition = new Vector3(CurrentRectPosX, 0, 0);
                    LevelManager_Data.LevelManager_OverMoveBool = false;
                }

                // PageStep is negative in this mode, hence the absolute value.
                if (Mathf.Abs(TargerRectPosX - CurrentRectPosX) > Mathf.Abs(PageStep) / 2)
                {
                    LevelManager_Data.LevelManager_SpeedPageSpeed++;
                }

                else if (LevelManager_Data.LevelManager_SpeedPageSpeed > 2)
                {
                    LevelManager_Data.LevelManager_SpeedPageSpeed--;
                }
            }
        }


        // Needs an indicator image for every page and a shared page within 1..Page.Count, because
        // Page - 1 indexes the list.
        if (Useparameter)
        {
            for (int i = 0; i < Page.Count; i++)
            {
                _PageIcon[i].sprite = BackgroundImag;
            }
            _PageIcon[LevelManager_Data.LevelManager_Page - 1].sprite = SelectImag;
        }

        // Finds the first page whose icon range covers the selected level: with 10 per page, level
        // 23 fails for pages 1 and 2 (23, then 13, neither below 11) and matches page 3 (3 < 11).
        // A value of 0 means nothing is selected. The selection stays set, so this check repeats
        // each step.
        for (int i = 1; i < LevelManager_Data.LevelManager_MaxPages; i++)
        {
            if (LevelManager_Data.LevelManager_SelectedButton - (i - 1) * NumIcon < NumIcon + 1 && LevelManager_Data.LevelManager_SelectedButton != 0)
            {
                TargerPageNum = i;
                if (TargerPageNum != LevelManager_Data.LevelManager_Page)
                {
                    LevelManager_Data.LevelManager_Page = TargerPageNum;
                    LevelManager_Data.LevelManager_SpeedPageSpeed = -10;
                    LevelManager_Data.LevelManager_OverMoveBool = true;
                }
                return;
            }
        }
    }
}
