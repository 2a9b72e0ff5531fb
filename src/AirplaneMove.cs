using UnityEngine;

/// <summary>
/// Moves right at a random speed and drops bombs at random intervals. It is destroyed past x = 13
/// or when no camera renders it.
/// </summary>
public class AirplaneMove : MonoBehaviour {
	
	//	면붕기가 움직이는 속도 설정
	public 	float	 	speedMin;
	public 	float	 	speedMax;

	//	면붕기가 폭탄을 투하하는 속도 설정
	public 	float	 	fireTimeMin;
	public 	float	 	fireTimeMax;

   //  면붕기 폭탄
	public   Transform  	minePrefab;

	//	면붕기가 움직이는 속도	
	private float 		speed;
	
	//	면붕기가 폭탄을 투하하는 시간
	private float 		fireTime;

	//	폭탄을 투하하는 현지 시간
	private float 		localTime;
	
	public  AudioClip	FLY;

	//	자신의 Transform 을 저장할 변수
	private Transform 	myTransform;
	
	private  int       	score;
	
	//=====================================================
	void Start () {
		//	자신의 좌표를 가져온다.
		myTransform = transform;
		
		//	면붕기의 비행음을 낸다.
		AudioSource.PlayClipAtPoint(FLY, myTransform.position);
        fireTime 	= Random.Range(fireTimeMin, fireTimeMax);
        speed 		= Random.Range(speedMin, speedMax);
	}
	
	
	//=====================================================
	void Update () {
		//	면붕기를 오른쪽으로 움직인다.		
		myTransform.position += new Vector3 (speed * Time.smoothDeltaTime, 0.0f, 0.0f);

		//	폭탄 투하 시간이 지났다면 폭탄을 투하한다. 
		localTime += Time.deltaTime;
		// The timer restarts at 0 and draws a new interval. With min 1 and max 3, bombs fall 1 to
		// 3 seconds apart.
		if (localTime > fireTime) {
			//	현재 시간을 0 으로 다시 잡는다.
			localTime = 0.0f;
			
			//	투하 시간을 무작위로 잡는다.
			fireTime = Random.Range(fireTimeMin, fireTimeMax);
			
			//	폭탄을 만든다.
			Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
		}

		// 면붕기가 화면 밖으로 나가면?
		if (myTransform.position.x > 13f) {
			//	자기 자신을 없앤다.
			Destroy(gameObject);
		}		
	
	}
	
	//=====================================================	
	void OnBecameInvisible () {
		//	시야에서 벗어 난 경우 자기 자신을 폭파 시킨다. 
		Destroy(gameObject);
	}
   
}
