using UnityEngine;

/// <summary>
/// Destroyed either below y = -9 or when no camera renders it. WATER is only switched on here,
/// never off.
/// </summary>
public class AirplaneDepthBomb : MonoBehaviour {
	
	public  float		dragStep;
	public  float		maxDragStep;
	public  AudioClip	DEE;
	
	private float		throwPower = 0.1f;
	
	private Transform	myTransform;
	public  GameObject	WATER;
	
	//=====================================================
	void Start () {
		//	자신의 좌표를 가져온다.
		myTransform = transform;

		//	폭파 음향이 나도록 한다.
		AudioSource.PlayClipAtPoint(DEE, myTransform.position);
	}
	
	//=====================================================
	void Update () {
		
		//	떨어지는 중이라 살짝 돌아 가게 하기 위하여 문지른다.
		throwPower	-= Time.deltaTime * 50f;
		
		//	서서히 마찰을 높여 가게 한다.
		rigidbody.drag += dragStep * Time.deltaTime;
		// Drag grows by dragStep each second up to the cap. Starting from drag 0, dragStep 2
		// reaches maxDragStep 6 after 3 seconds.
		if (rigidbody.drag > maxDragStep) {
			rigidbody.drag = maxDragStep;
		}
		
		//	물 끝까지 내려 왔다면?
		if (myTransform.position.y < -9f) {
			//	자기 자신을 폭파 시킨다.
			Destroy(gameObject);
		}
	}
	
	//=====================================================
	void OnTriggerEnter(Collider hit) {
		//	Wave Area Of? 폭탄이 물에 빠진 것인가?
		if (hit.CompareTag("Wave")) {
			//	물에 빠진 것이라면? 물보라를 보여 준다.
			WATER.SetActive(true);
		}
	}
	
	//=====================================================	
	void OnBecameInvisible () {
		//	시야에서 벗어 난 경우 자기 자신을 폭파 시킨다. 
		Destroy(gameObject);
	}
}
