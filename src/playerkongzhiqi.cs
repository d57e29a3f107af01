/*
 * Drives the player's car each frame. It reads horizontal input (the keyboard axis, or the
 * accelerometer y on Android), rolls the car and camera, shifts the car sideways and keeps x
 * within ±20. The "w" key or touch 0 sets curTouchState. On release it either starts a boost
 * (xulishiPD, then the speedUp coroutine) or plays the "bianxing1" clip backwards. LateUpdate then
 * moves the camera through several eased stages and updateCameraPos, which picks distance and
 * field of view from cameraState. ResetPlayer, called from Start, must run before Update can act,
 * because it sets the transforms and clears isDeath.
 */
using UnityEngine;
using System.Collections;

public class playerkongzhiqi : MonoBehaviour
{
	private Transform _transform;		//自身Transform
	public float camSz;
	public static float huanchongshijian;			//缓冲计时
	public float daojujiasu;			//倒车加速计时
	private Transform _transform1;			//车模Transform
	public float xishu;						//系数
	public static float fudongzhi;		//浮动值
	public float jiansuhouguanbi;

	public static float sishu = 0;								//虚拟汽车转弯系数，为了汽车和虚拟汽车统一而定义

	private bool SXJlajinbool;//特效摄像机拉近
	public static bool cjccwudi;
	/// <summary>
	/// fuhuansu sets the slow camera returns in SXJTJweiman and SXJHouLa, and huansu sets the quick
	/// pull-in in SXJlajin; each is multiplied by Time.deltaTime as a lerp factor.
	/// </summary>
	private float fuhuansu = 2,huansu = 20;
	public float rotateSpeed = 2.5f;			//汽车转向速度
	public float poxSpeed = 40f;				//汽车平移速度
	public bool putongsuxiang = true;			//普通速度的bool值
	public AnimationClip[] animat = new AnimationClip[2];
	public bool ban,banyong;							//判断汽车是否可以动的bool值
	public bool chongjibool;						//是否允许冲击
	/// <summary>
	/// Points at whichever instance last ran ResetPlayer, so other scripts can reach the car
	/// through it.
	/// </summary>
	public static playerkongzhiqi Playerkongzhiqi;	//playerkongzhiqi实例
	public bool kongzhiban;				//判断能否控制汽车的布尔变量
	public bool anjianzhuangtai;				//触屏状态bool值
	public int curTouchState;							//当前触屏状态0——无触屏，1——开始触屏，2——按压触屏，3——触屏结束
	public GameObject weiqi,weiqi1;					//两尾气的物体
	public AnimationClip che_1;								//播放动画的动画文件
	private float steer;								//steer是水平轴（screw轴）
	private float CJSprint;
	private float CJSprintMax;
	private float CJSprint1;
	private float CJSprintMax1;
	/// <summary>
	/// 1 eases CJSprint toward CJSprintMax every frame; 2 counts down a 0.5 second wind-down and
	/// then returns to 0; speedUp sets it to 2.
	/// </summary>
	private int CJSprintbool;
	public GameObject texiaoxiqi;
	public bool gamtexiao,gamtexiao1;
	public GameObject mainGameUI;					//主GameUI
	public AudioClip jiqi;
	public AudioSource[] shenyinAud = new AudioSource[3];
	public bool invincible;			

	/// <summary>
	/// Copied from playerPZ.PlayerPZ.xulizhi on release; speedUp waits xuli + 2 seconds, so a value
	/// of 3 holds the speed camera for 5 seconds.
	/// </summary>
	private int xuli;								//虚拟巡航值;
	/// <summary>
	/// 1 makes SXJTJweiman ease the camera offset back to zero; 2 drives it toward (-1, -16); 0
	/// leaves it alone.
	/// </summary>
	private int SXJTJweimanbool;							//是否微漫
	private bool houlabool;							//是否后拉
	public int jiqibool;							//是否进入氮气状态
	private GameObject camera;
	/// <summary>
	/// isDeath starts true, so Update does nothing until ResetPlayer clears it.
	/// </summary>
	private bool isDeath = true,isPause;
	
	public float cameraDis = 25;
	
	public float cameraReadyDis = 20;
	
	public float cameraSpeedDis = 30;
	
	/// <summary>
	/// 0 normal, 1 ready, 2 speed; updateCameraPos maps these to distances 25/20/30 by default and
	/// fields of view 80/70/120.
	/// </summary>
	private int cameraState;
	
	private float curCameraDis;
	
	/// <summary>
	/// Both start at 0, so the camera eases out on the first frames: curField goes 0, 8, 15.2 and
	/// on toward 80.
	/// </summary>
	private float curField;
	
	private void Awake()
	{
		kongzhiban = true;
	}
	
	public static bool kaishibool=true;
	void Start ()
	{
		camera = Camera.mainCamera.gameObject;
		ResetPlayer();
	}
	
	/// <summary>
	/// Stops the looping sound at index 2 and freezes Update; nothing here clears isDeath, so
	/// control only comes back through ResetPlayer.
	/// </summary>
	public void PlayerDead()
	{
		if(shenyinAud[2].isPlaying)
		{
			shenyinAud[2].Stop();
		}
		isDeath = true;
	}
	
	private float fucamY,fucamZ,camY,camZ,chongcicamY,chongcicamZ;

	/// <summary>
	/// Freezes Update for two seconds and hides the Flame object; pauseMoment clears isDeath
	/// afterwards.
	/// </summary>
	public void PlayerDeadOnce()
	{
		isDeath = true;
		if(texiaoxiqi.active)
		{
			texiaoxiqi.SetActiveRecursively(false);
		}
		// The coroutine is started by its name, so the string must match the method name.
		StartCoroutine("pauseMoment");
	}
	
	IEnumerator pauseMoment()
	{
		yield return new WaitForSeconds (2);
		isDeath = false;
	}
	
	public void ResetPlayer()
	{
		// Looks up the model child named "che" plus the selected index, for example "che2" for
		// index 2; a child with that name must exist.
		_transform1 = gameObject.transform.FindChild("che"+GameDataManager.selectCarIndex);
		_transform1.gameObject.SetActiveRecursively(true);
		putongsuxiang = true;		//加速后减速，然后普通速度下，减速后的状态
		kaishibool = true;		//判断初次按下准备前进的情况下的bool值
		Playerkongzhiqi = this;	//获得playerkongzhiqi实例，方便后续调用
		_transform = transform;		//获得汽车的Transform
		huanchongshijian = 0;				//初始化缓冲计时为0
		camSz = 22;
		_transform1.animation.Play("dianbo");	//播放点火动画
		texiaoxiqi = gameObject.transform.FindChild("Flame").gameObject;
		texiaoxiqi.SetActiveRecursively(false);
		// PlayerPrefs.GetFloat returns 0 for a missing key, so both sprint values are 0 before
		// anything has been saved.
		CJSprint = PlayerPrefs.GetFloat("cheqishisudu");
		CJSprintMax = PlayerPrefs.GetFloat("chejiasu");
		CJSprint1 = PlayerPrefs.GetFloat("cheqishisudu");

		// On first play xulizhi is set to 1, so the touch branches in Update, which need xulizhi >
		// 0, can run.
		if(playerPZ.isFirstPlay)
		{
			playerPZ.PlayerPZ.xulizhi = 1;
		}
		// Resets the UI, then playerPZ, then Move; isDeath is cleared only after all three have
		// run.
		mainGameUI.SendMessage("resetGame");
		playerPZ.PlayerPZ.resetPlayer();
		Move.self.resetPlayer();

		isDeath = false;
	}
	public void gamePause()
	{
		isPause = true;
	}
	
	public void gameResume()
	{
		isPause = false;
	}
	void Update () {
		if(isPause)
		{
			return;
		}
		
		if(isDeath)
		{
			return;
		}
	
		// These two run before the Move.kaidaiding check, so they still act while steering is
		// locked.
		CJSprintBool();
		zhuanmenshenyi();
		if(!Move.kaidaiding)
		{
			return;
		}
		
		steer = -Input.GetAxis("Horizontal");			//记录水平值(screw	)
		if (Application.platform == RuntimePlatform.Android && ban == false) {
			steer = Input.acceleration.y;
		}
		// The roll input is clamped to ±0.6, while the camera roll below uses the unclamped steer.
		float a = steer;
		if(a > 0.6f ) a = 0.6f;
		if(a < -0.6f) a = -0.6f;
		// Moves the z component 15% of the way toward the clamped input each frame; for a = 0.6
		// and z = 0 that adds 0.09.
		float henggang = (a  - _transform.rotation.z) * 0.15f;				//滚过角度变化
		Quaternion qua = _transform.rotation;												//获取汽车旋转值
		Vector3 yaw = _transform.position;													//获取汽车坐标值
		qua.z = _transform.rotation.z + henggang;											//将汽车z轴方向的角度加上横滚的变化角度
		_transform.rotation = qua;															//将汽车旋转值设为获取到的值
		// The car slides by four times the roll component, so z = 0.09 moves x by -0.36 in that
		// frame.
		yaw.x -= _transform.rotation.z * 4;
		
		//摄像机z轴随着滚角而转动
		qua.x = 0;
		qua.y = 0;
		qua.z = steer * 0.15f;
		camera.transform.rotation = qua;
		
		_transform.position = yaw;															//将汽车坐标设为获取到的值
		
		panduanjiaoseche();//判断车是否出界

		if (Application.platform == RuntimePlatform.Android) {
			// With no finger on the screen there is no touch 0, and curTouchState keeps its value.
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began && ban == false) {						//开始触屏
				curTouchState = 1;
				if(playerPZ.isFirstPlay)
				{
					playerPZ.isFirstPlay = false;
					PlayerPrefs.SetInt("isFirstPlay" , 0);
				}
			}
			else if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Stationary && ban == false)		//按压触屏
			{
				curTouchState = 2;
			}
			else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && ban == false) 					//触屏结束
			{
				curTouchState = 3;

			}

		}
		else {
			// Off Android, curTouchState likewise keeps its last value on frames when "w" is
			// neither pressed, held nor released.
			if (Input.GetKeyDown("w") && ban == false) {
				curTouchState = 1;
				if(playerPZ.isFirstPlay)
				{
					playerPZ.isFirstPlay = false;
					PlayerPrefs.SetInt("isFirstPlay" , 0);
				}
			}
			else if (Input.GetKey("w") && ban == false) {
				curTouchState = 2;

			}
			else if (Input.GetKeyUp("w") && ban == false) {
				curTouchState = 3;
			}
		}
		// No touch state has any effect unless playerPZ reports a positive xulizhi.
		if(playerPZ.PlayerPZ.xulizhi>0){
			// A new press rewinds "bianxing1" to the start at double speed, zeroes the pull-in
			// offsets, starts the camera pull-in and selects the ready camera.
			if (curTouchState == 1) {
					if(kongzhiban==true)
					{
					AnimationState anim = _transform1.animation["bianxing1"];
					anim.speed = 2;
					anim.time = 0;
						camY = 0;
						camZ = 0;
					houlabool = false;
					_transform1.animation.Play("bianxing1" , PlayMode.StopAll);
					putongsuxiang = false;//加速后减速，然后普通速度下，减速后的状态
					SXJTJweimanbool = 0;
					SXJlajinbool = true;
					cameraState = 1;
						}
			}
			else if (curTouchState == 2) {
				if(kongzhiban==true)
				{
					if(playerPZ.PlayerPZ.xulizhi > 0)
					{
						// The loop sound starts only if it is not already playing and sound is not
						// muted; chongjibool marks that a release should trigger the boost.
						if(!shenyinAud[2].isPlaying && !playerPZ.isMute)
						{
							shenyinAud[2].Play();
						}
						if(!texiaoxiqi.active)
						{
							texiaoxiqi.SetActiveRecursively(true);
						}
						gamtexiao = true;
						gamtexiao1 = false;
						chongjibool = true;
					}
					else
					{
						chongjibool = false;//加速后减速，然后普通速度下，减速后的状态
					}
				}
			}
			else if (curTouchState == 3 && kongzhiban==true) {
				// A release after holding stops the loop, plays the one-shot sound at index 1,
				// hides Flame and starts the boost.
				if(chongjibool==true)
				{
							shenyinAud[2].Stop();
							jiqibool = 0;
							if(!playerPZ.isMute)
							{
								shenyinAud[1].Play();
							}

							texiaoxiqi.SetActiveRecursively(false);
								xuli = playerPZ.PlayerPZ.xulizhi;
								xulishiPD();
					
				}else{
					AnimationState anim = _transform1.animation["bianxing1"];
					if(anim.time >= anim.length)
					{
						anim.time = anim.length;
					}else if(anim.time < anim.length)
					{
						anim.time = anim.time;
					}
					SXJlajinbool = false;
					// Otherwise "bianxing1" plays backwards at double speed from its current time,
					// and SXJTJweiman state 1 eases the camera back.
					anim.speed = -2;
					SXJTJweimanbool = 1;
						_transform1.animation.Play("bianxing1");
				}
			}
		}
	}
	
	public void xulishiPD()
	{
		
		
		xuli = playerPZ.PlayerPZ.xulizhi;
		
		// Stays true until the very end of speedUp, after the reverse animation finishes.
		invincible = true;
		
		Move.self.speedUp();
		
		// speedUp takes no argument; it reads the field xuli, which must be set before this call.
		StartCoroutine("speedUp");
	}
	
	/// <summary>
	/// Timeline for xuli = 3: speed camera for 5 s, then normal state and camera, 1 s later the
	/// reverse clip, and invincible ends after the clip's length.
	/// </summary>
	public IEnumerator speedUp()
	{
		cameraState = 2;
		yield return new WaitForSeconds(xuli + 2);
		gamtexiao = false;
		gamtexiao1 = true;
		jiansuhouguanbi=0;
		ban=false;
		cjccwudi=false;
		CJSprintbool=2;
		CJSprint=100;
		SXJTJweimanbool = 0;
		houlabool = true;
						xuli=0;
						chongjibool = false;
						houlabool = false;
						putongsuxiang = true;//加速后减速，然后普通速度下，减速后的状态
		cameraState = 0;
		yield return new WaitForSeconds(1);
		AnimationState anim = _transform1.gameObject.GetComponent<Animation>()["bianxing1"];
		anim.speed = -2;
		anim.time = anim.length;
		_transform1.gameObject.GetComponent<Animation>().Play("bianxing1");
		yield return new WaitForSeconds(anim.length);
		_transform1.gameObject.GetComponent<Animation>().Play("dianbo");
		invincible = false;
	}
	
	
	
	
	/// <summary>
	/// While jiqibool is 1 and sound is not muted, Play is called on every frame that Update
	/// reaches this line.
	/// </summary>
	public void zhuanmenshenyi()
	{
		if(jiqibool==1 && !playerPZ.isMute)
		{
				shenyinAud[2].Play();
		}
	}

	public void CJSprintBool(){
		if(CJSprintbool==1){
			// At 60 fps the factor is about 0.17, so CJSprint closes roughly a sixth of the
			// remaining gap each frame; CJSprintMax1 records the latest value for state 2.
			CJSprint=Mathf.Lerp(CJSprint,CJSprintMax,10*Time.deltaTime);

			cjccwudi=true;
			CJSprintMax1=CJSprint;
		}else if(CJSprintbool==2){
			CJSprint1=Mathf.Lerp(CJSprintMax1,CJSprint1,100*Time.deltaTime);
			jiansuhouguanbi+=Time.deltaTime;
			// Once more than 0.5 s has built up, the state returns to idle and the timer is reset
			// for the next use.
			if(jiansuhouguanbi>0.5f){
				CJSprintbool=0;
				jiansuhouguanbi=0;
			}
		}
	}

	/// <summary>
	/// Not gated by pause or death; updateCameraPos runs last and sets the full camera position, so
	/// its result is the one shown.
	/// </summary>
	void LateUpdate(){
		SXJlajin();//特效摄像机拉进
		SXJTJweiman();//微漫摄像机拉近
		SXJHouLa();//后拉调试
		updateCameraPos();
		
	}
	void updateCameraPos()
	{
		float targetDis = 0;
		float targetField = 0;

		switch(cameraState)
		{
			case 0:
				targetDis = cameraDis;
				targetField = 80;
				break;
			case 1:
				targetDis = cameraReadyDis;
				targetField = 70;
				break;
			case 2:
				targetDis = cameraSpeedDis;
				targetField = 120;
				break;
		}

		curField += (targetField - curField) * 0.1f;
		// Distance grows at 10% per frame but shrinks at only 1%: going from 25 to 20, the first
		// step gives 24.95.
		curCameraDis += (targetDis - curCameraDis) * ((targetDis < curCameraDis)? 0.01f : 0.1f);
		
		camera.camera.fieldOfView = curField;

		// The camera keeps the car's x, sits at a fixed height of 7.6, and stays curCameraDis
		// behind on z.
		camera.transform.position = new Vector3(_transform.position.x , 7.6f , _transform.position.z - curCameraDis);
	}

	public void zhuandong(float zhuandongq){								//转动方法
		// Sets an absolute world rotation: x tilts by the given angle and yaw is fixed at 270.
		_transform1.gameObject.transform.rotation = Quaternion.Euler(0 + zhuandongq, 270.0f, 0); //转弯值
	}

	//等待时间方法确定系数
	public IEnumerator dengdaid(){											//启用等待时间方法确定系数
		yield return new WaitForSeconds (10f);
		xishu = Input.acceleration.y*60;									//加速计的Y像素值*系数60
	}
	
	//转向方法
	public void zhudong()
	{
		if (kongzhiban == true && ban == false)
		{
			xishu = steer*60;								//键盘输入水平值*系数60
				float maxroll = 45;											//最大极限角度45度
				float minroll = -45;										//最小极限角度-45度
				if (xishu > maxroll) {										//如果系数大于最大极限角度45度
					xishu = maxroll;										//则系数等于最大极限角度45度
				}
				else if (xishu < minroll) {									//如果系数小于最小极限角度-45
					xishu = minroll;										//则系数等于最小极限角度-45度
				}
				else {
					xishu = Input.acceleration.y*100;						//此条件下系数值等于加速计的Y像素值*100
				}
				//调整汽车旋转值
				_transform.rotation = Quaternion.Lerp( _transform.rotation, Quaternion.Euler(0 , 0 , xishu), rotateSpeed * Time.deltaTime);
				//调整摄像机旋转值
				camera.transform.rotation = Quaternion.Lerp( camera.transform.rotation, Quaternion.Euler(
					camera.transform.eulerAngles.x , 
					camera.transform.eulerAngles.y , 
					-xishu
					), rotateSpeed * Time.deltaTime);
		}
	}	

	public void pingyi(){													//平移方法
		if(kongzhiban==true){
				// With steer 0.5 at 60 fps, xzz is 1; the car eases toward x - xzz with y forced
				// to 0.
				float xzz = steer * Time.deltaTime * 120;								//定义xzz等于导转系数*时间*120
				if( xzz >= 0){																	//如果xzz大于等于0
					transform.position = Vector3.Lerp ( transform.position , new Vector3( transform.position.x  - xzz , 0, transform.position.z ) , poxSpeed * Time.deltaTime );			//重新设置汽车坐标位置
				}else if(xzz < 0){																//如果xzz小于0
					transform.position = Vector3.Lerp ( transform.position , new Vector3( transform.position.x - xzz , 0, transform.position.z ) , poxSpeed * Time.deltaTime );			//重新设置汽车坐标位置
				}	
		}
	}

	//控制汽车不出看区域
	public void panduanjiaoseche(){
		// Keeps x within [-20, 20]; for example, 23 becomes 20 while y and z are kept.
		if(transform.position.x>20f){//x的正越界之后x不再增大保持y和z不变
			transform.position = new Vector3(20f,transform.position.y,transform.position.z);
		}else if(transform.position.x<-20f){//x的负越界之后x不再增大保持y和z不变
			transform.position = new Vector3(-20f,transform.position.y,transform.position.z);
		}
	}

	/// <summary>
	/// Plays the same reverse sequence as the end of speedUp, but leaves invincible unchanged.
	/// </summary>
	IEnumerator PlayBackAnim()
	{
		AnimationState anim = _transform1.gameObject.GetComponent<Animation>()["bianxing1"];
		anim.speed = -2;
		anim.time = anim.length;
		_transform1.gameObject.GetComponent<Animation>().Play("bianxing1");
		yield return new WaitForSeconds(anim.length);
		_transform1.gameObject.GetComponent<Animation>().Play("dianbo");
	}
	
	public void SXJlajin()
	{
			if(SXJlajinbool==true)
			{

				// With huansu 20 at 60 fps the factor is about 0.33; the offsets are copied to
				// fucam so that SXJTJweiman eases back from where the pull-in stopped.
				camY = Mathf.Lerp(camY,3,huansu*Time.deltaTime);
				camZ = Mathf.Lerp(camZ,8,huansu*Time.deltaTime);
				camera.transform.position = new Vector3(_transform.position.x,7.6f-camY,_transform.position.z-camSz+camZ);//调试数据
				fucamY = camY;
				fucamZ = camZ;
			}
	}
	
	public void SXJTJweiman()
	{
			if(SXJTJweimanbool==1)
			{
				fucamY = Mathf.Lerp(fucamY,0,fuhuansu*Time.deltaTime);
				fucamZ = Mathf.Lerp(fucamZ,0,fuhuansu*Time.deltaTime);
				camera.transform.position = new Vector3(_transform.position.x,7.6f-fucamY,_transform.position.z-camSz+fucamZ);//调试数据
			}
			// State 2 also records its offsets in chongcicam, which SXJHouLa later eases back to
			// zero.
			if(SXJTJweimanbool==2)
			{
				fucamY = Mathf.Lerp(fucamY,-1,8*Time.deltaTime);
				fucamZ = Mathf.Lerp(fucamZ,-16,8*Time.deltaTime);
				camera.transform.position = new Vector3(_transform.position.x,7.6f-fucamY,_transform.position.z-camSz+fucamZ);//调试数据
				chongcicamY = fucamY;
				chongcicamZ = fucamZ;
			}
	}
	
	public void SXJHouLa()
	{
		if(houlabool ==true)
		{
			chongcicamY = Mathf.Lerp(chongcicamY,0,fuhuansu*Time.deltaTime);
			chongcicamZ = Mathf.Lerp(chongcicamZ,0,fuhuansu*Time.deltaTime);
			camera.transform.position = new Vector3(_transform.position.x,7.6f-chongcicamY,_transform.position.z-camSz+chongcicamZ);//调试数据
		}
	}
}
