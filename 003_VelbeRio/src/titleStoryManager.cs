using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class titleStoryManager : MonoBehaviour
{
    private static titleStoryManager instance;
    public static titleStoryManager GetInstance { get { return instance; } }
    #region 内部参数
    private int sheetID = 1;
    private int pageID = 1;
    #endregion
    #region 对象
    private GameObject SheetImageObj;
    private GameObject PageImageObj;
    private GameObject Center;
    private Text bottomText;
    #endregion
    //总图片
    private int ImageCount;
    //当前的动画
    private Tweener currentTween;
    private Image currentImage;
    private Table_Story.pageInfo currentPage;
    //方式记录
    private float recordtime;
    private bool con;
    private bool ispageClose;
    private bool PageEnd;
    //暂停
    public enum xiecheng
    {
        norun,
        runing
    }
    xiecheng state;
    private List<GameObject> PageObjList = new List<GameObject>();


    private void Awake()
    {
        instance = this;

        Table_Story.Active.LoadStoryData();
        var structui = transform.GetComponent<WalnutUiStructure>();
        bottomText = structui.GetObj<Text>("bottomLabel");
        SheetImageObj = structui.GetObj<GameObject>("Sheet");
        SheetImageObj.SetActive(true);
        PageImageObj = structui.GetObj<GameObject>("Page");
        Center = structui.GetObj<GameObject>("Center");
        PlayTileStory();
    }

    public void PlayTileStory()
    {
        PlayStory();
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            MouseClickStop();
        }
    }

    private Table_Story GetDataSheet(int sheetID)
    {
        for (var i = 0; i < Table_Story.Active.SheetInfo.Count; i++)
        {
            if (Table_Story.Active.SheetInfo[i].sheetID == sheetID)
            {
                return Table_Story.Active.SheetInfo[i];
            }
        }
        return null;
    }

    private Table_Story.pageInfo GetDataPageInfo(int SheetID, int PageID)
    {
        for (var i = 0; i < Table_Story.Active.SheetInfo.Count; i++)
        {
            if (Table_Story.Active.SheetInfo[i].sheetID == SheetID && Table_Story.Active.SheetInfo[i].pageinfo.pageID == PageID)
            {
                return Table_Story.Active.SheetInfo[i].pageinfo;
            }
        }
        return null;
    }


    private void PlayStory()
    {
        Table_Story currentSheet = GetDataSheet(sheetID);
        Table_Story.pageInfo page = GetDataPageInfo(sheetID, pageID);
        if (currentSheet != null && page != null)
        {
            SetSheetInfo(currentSheet);
            SetPageInfo(page);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    private void SetSheetInfo(Table_Story sheet)
    {
        var currentImage = SheetImageObj.GetComponent<Image>();
        var bgId = sheet.backGroundID;
        GlobalFunction.SetSprite(currentImage, bgId);
        SetSheetSound(sheet);

    }

    private void SetPageInfo(Table_Story.pageInfo page)
    {
        var obj = GetObj();
        if (!PageObjList.Contains(obj))
        {
            PageObjList.Add(obj);
        }
        SetPageImage(obj, page);
        SetPageText(page);
        SetPageSound(page);
        SetPageAlpa(obj, page);
        SetPageMove(obj, page);
    }

    private GameObject GetObj()
    {
        foreach (var V in PageObjList)
        {
            if (!V.activeSelf)
            {
                return V;
            }
        }
        return UITools.AddChild(Center, PageImageObj);
    }

    private void SetSheetSound(Table_Story sheet)
    {
        var name = sheet.soundName;
        AudioMagnager.PlayeBGTitle(name);
    }


    private void SetPageImage(GameObject pageObj, Table_Story.pageInfo page)
    {
        pageObj.SetActive(true);
        var image = pageObj.GetComponent<Image>();
        var imageId = page.imageID;
        GlobalFunction.SetSprite(image, imageId);
        image.SetNativeSize();
    }

    private void SetPageMove(GameObject pageObj, Table_Story.pageInfo page)
    {
        Image image = pageObj.GetComponent<Image>();
        Vector3 initPostion = page.initPostion;
        Vector3 endPostion = page.endPostion;
        float timeMove = page.speedMove;
        image.rectTransform.anchoredPosition = initPostion;
        Tweener tween = image.rectTransform.DOMove(SetCoordinateSale(endPostion), timeMove);

        ////大动画容器
        currentTween = tween;
        currentImage = image;
        currentPage = page;
        tween.SetUpdate(true);
        tween.SetEase(Ease.Linear);
        tween.onComplete = () =>
        {
            recordtime = Time.time;
            GetNextObj(page);
        };
    }

    private void GetNextObj(Table_Story.pageInfo page)
    {
        //保持时间
        float holdtime = page.pageTime;
        //下一个
        pageID = GetDataPageInfo(sheetID, pageID).nextpageID;
        if (pageID == 0)
        {
            sheetID += 1;
            pageID = 1;
            PageEnd = true;
            StartCoroutine(ClearCurrentSheetPage(holdtime));
        }
        StartCoroutine(PlayNextObj(holdtime));
    }


    /// <summary>
    /// 鼠标左键点击中断
    /// </summary>
    private void MouseClickStop()
    {
        //动画段落

        currentTween.Kill();
        Vector2 endpostion = new Vector2();
        endpostion.Set(currentPage.endPostion.x, currentPage.endPostion.y);
        float holdTime = currentPage.pageTime;
        currentImage.rectTransform.anchoredPosition = endpostion;
        //当前的动画

        switch (state)
        {
            case xiecheng.norun:
                recordtime = Time.time;
                GetNextObj(currentPage);
                if (PageEnd)
                {
                    ispageClose = true;
                }
                break;
            case xiecheng.runing:
                con = true;
		
                break;
        }
    }

    /// <summary>
    /// 一段时间后进行下一个页面
    /// </summary>
    private void MouseClickTwoSkipStay()
    {
        //不再处理直接下一个
        PlayStory();
    }

    IEnumerator PlayNextObj(float holdtime)
    {
        state = xiecheng.runing;
        while (!con && Time.time - recordtime < holdtime)
        {
            yield return 0;
        }
        PlayStory();
        state = xiecheng.norun;
        con = false;
    }

    private Vector3 SetCoordinateSale(Vector3 vec)
    {
        return vec / 50;
    }

    private void SetPageAlpa(GameObject pageObj, Table_Story.pageInfo page)
    {
        Image image = pageObj.GetComponent<Image>();
        float intial = page.intialpha;
        float endalpha = page.endalpha;
        float timeAlpha = page.speedAlpha;
        image.canvasRenderer.SetAlpha(intial);
        image.CrossFadeAlpha(endalpha, timeAlpha, true);
    }

    IEnumerator ClearCurrentSheetPage(float holdtime)
    {
        while (!ispageClose && Time.time - recordtime < holdtime)
        {
            yield return 0;
        }
        for (int i = 0; i < PageObjList.Count; i++)
        {
            PageObjList[i].SetActive(false);
        }
        ispageClose = false;
        //动画播放完毕 隐藏所有动画对象
    }

    private void SetPageSound(Table_Story.pageInfo page)
    {
        var pageSoundName = page.pageSoundName;
        AudioMagnager.Instance.PlayActorSay(pageSoundName);
    }

    private void SetPageText(Table_Story.pageInfo page)
    {
        bottomText.text = Global.GetString(page.pageTextID);
    }
}
