/*
 * Runs in-app payments through one persistent PayManager. pay stores the failure callback and the
 * order id; pay1 stores the success callback, sets isPay to block overlapping purchases and calls
 * the static Java method pay on the class named by ADManager.calssl. Results arrive through
 * paySuccess, payFalse and orderSuccess, which take string ids and clear isPay. Product id 0 is
 * the remove-ads item: its success sets pay_noad, hides adbtn and noadtip and deactivates every
 * object in noad_bind_object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PayManager : MonoBehaviour
{
    public static PayManager _instance;
    public GameObject adbtn;//移广告的按钮
    public GameObject noadtip;
   //订单支付页面
    GameObject payobj;

   
    /// <summary>
    /// Success callback for the pending payment; paySuccess invokes it, and each accepted pay1 call
    /// replaces it.
    /// </summary>
    System.Action paycallback;
    System.Action paycallbackfalse;
   
    /// <summary>
    /// True from the moment pay1 hands a request to Java until paySuccess, payFalse or orderSuccess
    /// clears it; while true, further pay1 calls only show a toast.
    /// </summary>
    bool isPay = false;
    //--需要提前注册的一些方法
    [HideInInspector]
    public Dictionary<GameObject, int> noad_bind_object = new Dictionary<GameObject, int>();
    #region 订单相关变量
    System.Action<int> register_order_cb;//注册订单id的时候需要调用的回调
    bool hasOrder = false;//是否已经接收到订单
    /// <summary>
    /// Id from the latest orderSuccess, passed to the next register_ordercb caller while hasOrder
    /// is set.
    /// </summary>
    int hasOrderId;
    #endregion

    int curid;//购买商品的编号
 

    void Awake()
    {
        print("==Awake==");
       print( _instance);
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(this.gameObject);

        }
        DontDestroyOnLoad(this.gameObject);
        // A flag left by orderCrash makes the next Awake replay orderSuccess with the last saved
        // cur_orderid; the flag is cleared first, so each flag causes one replay.
        if (PlayerPrefs.GetInt("isorderCrash") == 1)
        {
            PlayerPrefs.SetInt("isorderCrash", 0);
            _instance.orderSuccess(PlayerPrefs.GetInt("cur_orderid").ToString());
        }
    }
    void Start()
    {
      
        // Hides the remove-ads button when it was already bought or when ADManager reports
        // isGuoNei, so ADManager._instance must exist before this Start runs.
        int haspaynoad = PlayerPrefs.GetInt("pay_noad");
        print("===haspaynoad==" + haspaynoad);
        if (haspaynoad == 1)
        {
            _instance.hideRemoveAdBt();
        }
        if (ADManager._instance.isGuoNei)
        {
            _instance.hideRemoveAdBt();
        }
        // payobj comes from the child path Canvas2/PayTest under this object; if either child is
        // missing, the chained Find ends in a null reference.
        _instance.payobj = transform.Find("Canvas2").Find("PayTest").gameObject;
        payobj= transform.Find("Canvas2").Find("PayTest").gameObject;
    }
    public void showRemoveAdBt()
    {
        if (PlayerPrefs.GetInt("pay_noad")==1)
        {
            _instance.adbtn.SetActive(false);
            return;
        }
        _instance.adbtn.SetActive(true);
    }
    public void hideRemoveAdBt()
    {
        _instance.adbtn.SetActive(false);
     
    }

    public void click_showpay()
    {
        _instance.noadtip.SetActive(true);
    }
    public void click_colsepaytip()
    {
        _instance.noadtip.SetActive(false);
    }
    /// <summary>
    /// Buys product 0 for 2.99 labelled Remove advertising; on success the callback hides the
    /// button and tip, stores pay_noad as 1 and deactivates all bound objects.
    /// </summary>
    public void clickbtn_noad()
    {
        _instance.pay(0, 2.99f, "Remove advertising", ()=> {
            print(_instance.adbtn);
            print(_instance.adbtn.activeSelf);
            _instance.adbtn.SetActive(false);
            _instance.noadtip.SetActive(false);
            PlayerPrefs.SetInt("pay_noad", 1);
            _instance.noadSuccess();
        });
    
    }

    public void pay1(int id, float price, string gooditem, System.Action paysuccesscb)

    {
        // While a payment is active, the user gets a toast, in Chinese when isGuoNei is set, and
        // the new request and its success callback are dropped.
        if (_instance.isPay)
        {
            if (ADManager._instance.isGuoNei)
            {
                ADManager._instance.androidToast("在支付过程中，如果长时间没有响应，退出游戏，重新进入查看支付是否成功");
            }
            else
            {
                ADManager._instance.androidToast("In the process of payment, if there is no response for a long time, exit the game and re-enter to check whether the payment is successful");

            }
                return;
        }
        _instance.paycallback = paysuccesscb;

        isPay = true;
        new AndroidJavaClass(ADManager._instance.calssl).CallStatic("pay", id, price, gooditem);
    }
    /// <summary>
    /// The failure callback is stored before pay1 runs and cur_orderid is saved after it returns,
    /// whether or not pay1 started a payment; crash recovery in Awake reads that id.
    /// </summary>
    public void pay(int id, float price, string gooditem, System.Action paysuccesscb, System.Action payfalsecb=null)
    {
        _instance.paycallbackfalse = payfalsecb;
        _instance.pay1(id, price, gooditem, paysuccesscb);
        PlayerPrefs.SetInt("cur_orderid", id);
        print("==orderSuccess=id="+PlayerPrefs.GetInt("cur_orderid", 0));

    }

  
    /// <summary>
    /// If an order arrived before any callback was set, the given callback runs at once with that
    /// id and hasOrder is cleared, without keeping the callback; otherwise it is stored for
    /// orderSuccess.
    /// </summary>
    public void register_ordercb(System.Action<int> ordercb)
    {
        if (_instance.hasOrder)
        {
            ordercb.Invoke(hasOrderId);
            _instance.hasOrder = false;
        }
        else
        {
            _instance.register_order_cb = ordercb;
        }


    }
    public void orderCrash()
    {
        PlayerPrefs.SetInt("isorderCrash", 1);
    }

    /// <summary>
    /// int.Parse throws on a non-numeric id before any state changes. hasOrder is set for every id,
    /// 0 included and ids already passed to register_order_cb, so the next register_ordercb call
    /// gets the latest id at once.
    /// </summary>
    public void orderSuccess(string id)
    {
        int varid = int.Parse(id);
        hasOrderId = varid;
        hasOrder = true;
        // Id 0 is the remove-ads product and never reaches register_order_cb.
        if(varid==0)
        {//关闭移广告按钮
            _instance.hideRemoveAdBt();
            _instance.noadtip.SetActive(false);
            PlayerPrefs.SetInt("pay_noad", 1);
            _instance.noadSuccess();
        }
        else if (_instance.register_order_cb!=null)
        {
            _instance.register_order_cb(varid);
        }
        _instance.isPay = false;
        print("==orderSuccess=id=" + id);
    }
    public void noadSuccess()
    {
        foreach (KeyValuePair<GameObject, int> bind in _instance.noad_bind_object)
        {
            bind.Key.SetActive(false);
        }
    }

    public void paySuccess(string id)
    {
        _instance.isPay = false;
        ADManager._instance.androidToast("购买成功");
        // The success callback runs only when a GameObject named PayManager is found; otherwise a
        // log line is written.
        if (GameObject.Find("PayManager") == null)
        {
            print("没有找到PayManager");
        }
        else
        {
            _instance.paycallback();
        }
    }
    public void payFalse(string id)
    {
        _instance.isPay = false;
        ADManager._instance.androidToast("购买失败");
        print("==payFalse==");
        // The failure callback runs only if the caller of pay supplied one.
        if (_instance.paycallbackfalse!=null)
        {
            _instance.paycallbackfalse();
        }
    }

}
