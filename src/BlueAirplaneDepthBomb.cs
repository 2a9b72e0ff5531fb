using UnityEngine;

/// <summary>
/// Same as AirplaneDepthBomb, but it is destroyed below y = -7 and plays DEE at an explicit volume.
/// </summary>
public class BlueAirplaneDepthBomb : MonoBehaviour {
	
	public  float		dragStep;
	public  float		maxDragStep;
	public  AudioClip	DEE;
	
	private float		throwPower = 0.1f;
	
	private Transform	myTransform;
	public  GameObject	WATER;
	
	private float		volume = 1;
	
	//=====================================================
	void Start () {
		//	자신의 좌표를 가져온다.
		myTransform = transform;

		//	폭파 음향이 나도록 한다.
		AudioSource.PlayClipAtPoint(DEE, myTransform.position, volume);
	}
	
	//=====================================================
	void Update () {
		
		//	떨어지는 중이라 살짝 돌아 가게 하기 위하여 문지른다.
		throwPower	-= Time.deltaTime * 50f;
		
		//	서서히 마찰을 높여 가게 한다.
		rigidbody.drag += dragStep * Time.deltaTime;
		// The cap keeps drag from exceeding maxDragStep. For example, dragStep 2 and max 6 reach
		// the cap after 3 seconds.
		if (rigidbody.drag > maxDragStep) {
			rigidbody.drag = maxDragStep;
		}
		
		//	물 끝까지 내려 왔다면?
		if (myTransform.position.y < -7f) {
			//	자기 자신을 폭파 시킨다.
			Destroy(gameObject);
		}
	}
	
	//=====================================================
	void OnTriggerEnter(Collider hit) {
		//	Wave Area Of?
		if (hit.CompareTag("Wave")) {
			//	물보라를 보여 준다.
			WATER.SetActive(true);
		}
	}
	
	//=====================================================	
	void OnBecameInvisible () {
		//	시야에서 벗어 난 경우 자기 자신을 폭파 시킨다. 
		Destroy(gameObject);
	}
}
