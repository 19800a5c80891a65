using UnityEngine;
using InfiniteRunner.Game;

public class DragonFire : MonoBehaviour {
	
	public ParticleSystem ps;
	
	//flag to start or stop shooting fire
	[HideInInspector]
	public bool _shootFire;
	//private reference to know if it already shooting fire
	private bool _isFiring;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The public flag is the request and _isFiring is the state, so each change of the flag
		// starts or stops fire only once.
		if(_shootFire && !_isFiring)
		{
			ShootFire();	
		}
		
		if(!_shootFire && _isFiring)
		{
			StopFire();
		}
	}
	
	public void ShootFire()
	{
		_isFiring = true;	
		// One fireball per start of fire, not one per frame.
		ThrowBall();
		ps.Play();
	}
	
	public void StopFire()
	{
		_isFiring = false;
		ps.Stop();
	}
	
	void ThrowBall()
	{
		if(!GameManager.instance.gamePaused)
		{
			GameObject bullet = Singleton<ResourcesManager>.Instance.GetResourceInstance("Prefabs/FireBall", null);
			bullet.transform.localScale = new Vector3(1,1,1);
			// The offset uses the scale of 1 set above, so the downward drop is 1.2 before the
			// ball is grown to 1.5.
			bullet.transform.position = transform.position-Vector3.forward*1.4f - Vector3.up*1.2f*(bullet.transform.localScale.y);
			Rigidbody rb = bullet.GetComponent<Rigidbody>();
			bullet.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			rb.velocity = Vector3.zero;
			// Rotation is reset first so -transform.forward below always points along world -Z.
			transform.rotation = rb.rotation = Quaternion.Euler(Vector3.zero);
			
			rb.AddForce(-transform.forward * 600 - Vector3.up*200);
			rb.AddTorque(-Vector3.right * 30);
		}
	}
}
