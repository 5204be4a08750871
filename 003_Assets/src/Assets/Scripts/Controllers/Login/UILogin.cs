/*
 * Drives a login popup that can also switch into a registration mode inside the same panel. The
 * gateway's init event shows the popup and hides the gateway object; a successful login closes the
 * popup and activates the gateway again. Registration is a form POST run in a coroutine, with a
 * top tint shown while it waits; on success it stores the account on the gateway and returns to
 * login mode once the message box is confirmed. Show and close are HOTween slides between y -600
 * and y 0, and each first kills any tween running on the transform.
 */
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;
using LitJson;
using Misc.Core.Signals;
using UnityEngine;

public class UILogin : UIPopBase
{
	public UIGateway Gateway;
	public tk2dUIItem ButtonLogin;
	public tk2dUIItem ButtonRegister;
	public tk2dUIItem ButtonCancel;
	public tk2dUIItem ButtonOk;
	public tk2dUITextInputEx InputUser;
	public tk2dUITextInputEx InputPass;
	public TextMesh label;
	public int type;

	protected override void _Awake ()
	{
		Gateway.OnGatewayInit += OnGatewayInit;
		ButtonLogin.OnClick+=OnLoginClick;
		ButtonRegister.OnClick+=OnRegisterClick;
		ButtonOk.OnClick+=OnOkClick;
		ButtonCancel.OnClick+=OnCancelClick;

		// The popup starts hidden and only appears when OnGatewayInit calls Show.
		RemoveFromView ();
	}

	protected override void _Start ()
	{
		base._Start();
		// Prefills the inputs from the account and password that POSTLogin saves after a response.
		string str=string.Empty;
		SaveConfig.Get("accId",ref str);
		if(str!=null){
			InputUser.Text=str;
		}
		string pass=string.Empty;
		SaveConfig.Get("accPass",ref pass);
		if(str!=null){
			InputPass.Text=pass;
		}
	}

	protected override void _SetShow ()
	{
		HOTween.Kill (transform);
		gameObject.SetActive (true);
		
		// Resets to 600 units below centre so every show slides up from the same start, even if a
		// close tween was cut short.
		transform.localPosition = new Vector3 (0, -600, transform.localPosition.z);
		
		//前景UI动画
		HOTween.To (transform, 0.3f, "localScale", new Vector3 (1, 1, 1), false, EaseType.EaseOutBack, 0.1f);
		// The slide's completion calls _SetShowComplete; the scale tween above has no callback.
		HOTween.To (transform, 0.3f, new TweenParms ()
		           .Prop ("localPosition", new Vector3 (0, 0, transform.localPosition.z))
		           .Ease (EaseType.EaseOutBack)
		           .OnComplete (_SetShowComplete));
		
		if (GetMask () != null)
		{
			GetMask ().gameObject.SetActive (true);
		}
	}
	
	protected override void _SetClose ()
	{
		HOTween.Kill (transform);
		// Slides back down over 0.1s and calls OnTweenComplete when done, while the mask is hidden
		// at once.
		TweenParms tween = new TweenParms();
		tween.OnComplete(OnTweenComplete);
		tween.Prop("localPosition", new Vector3(0,-600,transform.localPosition.z));
		tween.Ease (EaseType.EaseInBack);
		HOTween.To(transform, 0.1f, tween);
		if (GetMask () != null)
		{
			GetMask ().gameObject.SetActive (false);
		}
	}
	
	protected override void _OnMaskClick ()
	{
	}

	private void OnLoginClick(){
		// An empty account name does nothing; the password is not checked on this path and no
		// request is sent.
		if(string.IsNullOrEmpty (InputUser.Text)){
			return;
		}
		// Close runs before the gateway is told of the login and reactivated, which undoes the
		// hiding done in OnGatewayInit.
		mySingleton<UserInfo>.Instance.accid=InputUser.Text;	
		Close ();
		UIGateway.Instance.OnAccountLogin();
		Gateway.gameObject.SetActive(true);
	}

	private void OnRegisterClick(){
		// Switches to register mode: inputs cleared, login and register buttons hidden, cancel and
		// OK shown.
		label.text="用户注册";
		InputUser.Text=string.Empty;
		InputPass.Text=string.Empty;
		ButtonLogin.gameObject.SetActive(false);
		ButtonRegister.gameObject.SetActive(false);
		ButtonCancel.gameObject.SetActive(true);
		ButtonOk.gameObject.SetActive(true);
	}

	private void OnCancelClick(){
		InputUser.Text=string.Empty;
		InputPass.Text=string.Empty;
		ReturnLogin();
	}

	/// <summary>
	/// Reverses the button swap of OnRegisterClick; the inputs are left as they are.
	/// </summary>
	private void ReturnLogin(){
		label.text="用户登陆";
		ButtonLogin.gameObject.SetActive(true);
		ButtonRegister.gameObject.SetActive(true);
		ButtonCancel.gameObject.SetActive(false);
		ButtonOk.gameObject.SetActive(false);
		
	}

	private void OnOkClick(){
		StartCoroutine(POSTRegister());
	}

	/// <summary>
	/// Posts the credentials and waits on the WWW request; a transport error is only logged and the
	/// popup stays open.
	/// </summary>
	IEnumerator POSTLogin(){  
		WWWForm form = new WWWForm();  
		form.AddField("user",InputUser.Text);  
		form.AddField("pass",InputPass.Text);  
		
		// 向服务器提交数据  
		WWW getData=new WWW("https://203.0.113.10/dota_gateway/index.php/login",form);  
		mySingleton<MyUIManager>.Instance.UI_TopTint.Message(mySingleton<MyLanguageManager>.Instance.GetSysText("system_connecting"));
		yield return getData;
		mySingleton<MyUIManager>.Instance.UI_TopTint.Close();
		
		if(getData.error!=null){  
			Debug.Log(getData.error);  
		}  
		else{  
			Debug.Log(getData.text);
			// Credentials are stored on any response without a transport error, before the result
			// field is checked.
			SaveConfig.Set("accId",InputUser.Text);
			SaveConfig.Set("accPass",InputPass.Text);
			SaveConfig.Save();
			LoginData data=JsonMapper.ToObject<LoginData>(getData.text);
			// Only result 1 counts as success; the returned account, timestamp and signature are
			// kept on the UserInfo singleton.
			if(data.result==1){
				mySingleton<UserInfo>.Instance.accid=data.acc;
				mySingleton<UserInfo>.Instance.timestamp=data.t;
				mySingleton<UserInfo>.Instance.safecode=data.sign;
				Close();
				Gateway.gameObject.SetActive(true);
			}else{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show("账号密码不正确");
			}
		}  
	}

	/// <summary>
	/// Same flow as POSTLogin with an empty mail field; the top tint is closed whether or not the
	/// request failed.
	/// </summary>
	IEnumerator POSTRegister(){  
		WWWForm form = new WWWForm();  
		form.AddField("user",InputUser.Text);  
		form.AddField("mail",string.Empty);  
		form.AddField("pass",InputPass.Text);  
		
		// 向服务器提交数据  
		WWW getData=new WWW("https://203.0.113.10/dota_gateway/index.php/register",form);  
		mySingleton<MyUIManager>.Instance.UI_TopTint.Message(mySingleton<MyLanguageManager>.Instance.GetSysText("system_connecting"));
		yield return getData;
		mySingleton<MyUIManager>.Instance.UI_TopTint.Close();
		
		if(getData.error!=null){  
			Debug.Log(getData.error);  
		}  
		else{  
			Debug.Log(getData.text);
			
			RegisterData data=JsonMapper.ToObject<RegisterData>(getData.text);
			if(data.result==1){
				// Login mode comes back only when the message box is confirmed, not when the
				// request completes.
				Gateway.Account=data.acc;
				mySingleton<MyUIManager>.Instance.ShowMessageBox("注册成功", UIMessageBoxType.SingleOK,
				                                     new Slot<UIMessageBoxConfirmType> (type => {
					ReturnLogin();	                                                   
				}));
			}else{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show("账号已存在");
			}
		} 
	}

	/// <summary>
	/// The popup takes over and the gateway object stays hidden until a login succeeds.
	/// </summary>
	private void OnGatewayInit()
	{
		Show();
		Gateway.gameObject.SetActive(false);
	}
}

/// <summary>
/// LitJson fills this from the register response by field name; result 1 means success.
/// </summary>
public class RegisterData
{
	public int result;
	public string acc;
}

/// <summary>
/// Login response shape; t and sign end up as timestamp and safecode on UserInfo.
/// </summary>
public class LoginData{
	public int result;
	public string acc;
	public string t;
	public string sign;
}
