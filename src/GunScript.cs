/*
 * Steers a gun object with the on-screen joystick inside a viewport box chosen by its tag, and
 * runs its reload cycle. Enabling the object hides it at yHidePos with reloading set, then asks
 * the level manager to reload after 0.25 s. ReloadW lowers the gun while goDown is set and, in
 * parallel, plays reload clips, waits for goDown to clear and raises the gun to defaultPos. There
 * the level manager is told the reload finished and joystick control resumes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GunScript : MonoBehaviour {

	public Transform shellEjectPos;
	Vector3 directionVector;
	public GameObject gunBarrel;
	public Camera zoomCamera;
	public int clipSize;
	public GameObject gunFlash;
	public AudioClip[] reloadSounds;
	public AudioClip gunShot;
	[HideInInspector]
	public AudioClip gunReload;
	public AudioClip noAmmo;
	public float yHidePos;
	public float hideSpeed;
	[HideInInspector]
	public bool reloading; //For precision mode sight zooming functions. If true, reloading in progress.
	[HideInInspector]
	public Vector2 defaultPos;
	[HideInInspector]
	public bool goDown;
	public bool rafal;
	public bool onlyRafal;
	public float fireRate;
	public float recoilMultiplier;

	Vector2 gunClampPosX = new Vector2();
	Vector2 gunClampPosY = new Vector2();

	int rsLength;
	[HideInInspector]
	public bool startReloadFinished;

	/// <summary>
	/// Stays false after each enable until the first PlayReloadSounds run, so the reload that
	/// follows enabling plays no clips.
	/// </summary>
	bool playReloadSound;
	/// <summary>
	/// Last y the gun held under joystick control; it sets the lowering speed in ReloadWeapon.
	/// </summary>
	float tmpypos;

	void OnEnable()
	{
		playReloadSound = false;
		startReloadFinished = false;
		// Clamp pairs are viewport ranges (0 to 1 across the screen): gunClampPosX holds the
		// horizontal min and max, gunClampPosY the vertical min and max.
		if(transform.tag == "Sniper")
		{
			gunClampPosX= new Vector2(0.3f, 0.6f);
			gunClampPosY = new Vector2(-0.25f, 0.5f);
		}
		else if(transform.tag == "PrecisionGun")
		{
			gunClampPosX = new Vector2(0f, 1f);
			gunClampPosY = new Vector2(-0.4f, 0.35f);
		}
		else
		{
			gunClampPosX=new Vector2(0f, 1f);
			gunClampPosY = new Vector2(-0.25f, 0.375f);

		}
		// Rest position is the precision target's position plus this object's own position plus a
		// random offset, x within ±0.4 and y from 0.2 to 0.7; GoUp stops once y reaches it.
		defaultPos = new Vector2(LevelManagerScript.Instance.precisionTarget.transform.position.x + Random.Range(-0.4f, 0.4f) + transform.position.x, LevelManagerScript.Instance.precisionTarget.transform.position.y + Random.Range(0.2f, 0.7f) + transform.position.y);
		reloading = true;
		goDown = false;
		transform.position = new Vector2(transform.position.x, yHidePos);
		StartCoroutine(EnableConrols());
	}

	IEnumerator EnableConrols()
	{
		yield return new WaitForSeconds(0.25f);
		LevelManagerScript.Instance.ReloadWeapon();
	}

	void Update()
	{
		if(!reloading)
		{
			Vector3 dir = new Vector3(CnControls.CnInputManager.GetAxis("Horizontal"), CnControls.CnInputManager.GetAxis("Vertical"), 0);
			dir=Vector3.Normalize(dir);
			// Lerp toward pos+dir with t = slider/4·Δt moves by dir·t: slider 4 at Δt 0.02 moves
			// 0.02 units per frame.
			transform.position = Vector2.Lerp(transform.position, transform.position + dir, LevelManagerScript.Instance.sensitivitySlider.value/4 * Time.deltaTime);

			Vector3 point;
			point = Camera.main.WorldToViewportPoint(transform.position);
			point.x = Mathf.Clamp(point.x, gunClampPosX.x, gunClampPosX.y);
			point.y = Mathf.Clamp(point.y, gunClampPosY.x, gunClampPosY.y);
			transform.position = Camera.main.ViewportToWorldPoint(point);
			tmpypos = transform.position.y;
		}
	}

	public void ReloadW()
	{
		rsLength = 0;
		// rsLength is written only here, so a SniperReload run before any ReloadW sees 0 and plays
		// gunReload.
		rsLength = reloadSounds.Length;
		tmpypos = transform.position.y;
		StartCoroutine(ReloadWeapon());
		StartCoroutine(PlayReloadSounds());
		if(LevelManagerScript.Instance.trainingMode)
		{
			LevelManagerScript.Instance.numberOfBullets = clipSize;
		}
	}

	IEnumerator ReloadWeapon()
	{
		bool ctrl=true;
		while(ctrl)
		{
			if(transform.position.y > yHidePos && goDown)
			{
				// Speed scales with the drop from tmpypos: tmpypos 1, yHidePos -4, hideSpeed 2
				// gives 10 units/s, about half a second down. The loop also ends as soon as goDown
				// is cleared.
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x, yHidePos), ((tmpypos - yHidePos) * Time.deltaTime * hideSpeed));
			}
			else
			{
				ctrl=false;
			}
			yield return null;
		}
		goDown = false;
	}

	IEnumerator GoUp()
	{
		bool ctrl=true;
		WeaponUpSound();
		while(ctrl)
		{
			// Speed is (defaultPos.y − yHidePos)·hideSpeed·1.5, e.g. 5·2·1.5 = 15 units/s;
			// MoveTowards does not overshoot, so arrival meets the y test.
			transform.position = Vector2.MoveTowards(transform.position, defaultPos, ((defaultPos.y - yHidePos) * Time.deltaTime * hideSpeed) * 1.5f);
			if(transform.position.y >= defaultPos.y)
			{
				LevelManagerScript.Instance.ReloadFinished();
				ctrl=false;
				reloading = false;
				break;
			}
			yield return null;
		}
		startReloadFinished = true;
	}

	IEnumerator PlayReloadSounds()
	{
		if(playReloadSound)
		{
			if(rsLength > 0)
			{
				yield return new WaitForSeconds(0.4f);
				for(int i=0; i<rsLength; i++)
				{
					LevelManagerScript.Instance.gunReloadSrc.clip = reloadSounds[i];
					LevelManagerScript.Instance.gunReloadSrc.Play();
					yield return new WaitForSeconds(reloadSounds[i].length);
				}
			}
			else
			{
				LevelManagerScript.Instance.gunReloadSrc.clip = gunReload;
				LevelManagerScript.Instance.gunReloadSrc.Play();
				yield return new WaitForSeconds(gunReload.length);
			}
		}
		playReloadSound = true;

		// GoUp starts only after goDown is false, so raising never fights the lowering loop.
		while(goDown)
		{
			yield return new WaitForEndOfFrame();
		}
		StartCoroutine(GoUp());
	}

	public void WeaponUpSound()
	{
		if(LevelManagerScript.Instance.effectsToggle.isOn)
		{
			GetComponent<AudioSource>().clip = LevelManagerScript.Instance.weaponUpSound;
			GetComponent<AudioSource>().Play();
		}
	}

	public void PlaySniperReloadSound()
	{
		StartCoroutine(SniperReload());
	}

	IEnumerator SniperReload()
	{
		if(rsLength > 0)
		{
			yield return new WaitForSeconds(0.5f);
			for(int i=0; i<rsLength; i++)
			{
				LevelManagerScript.Instance.gunReloadSrc.clip = reloadSounds[i];
				LevelManagerScript.Instance.gunReloadSrc.Play();
				yield return new WaitForSeconds(reloadSounds[i].length);
			}
		}
		else
		{
			LevelManagerScript.Instance.gunReloadSrc.clip = gunReload;
			LevelManagerScript.Instance.gunReloadSrc.Play();
			yield return new WaitForSeconds(gunReload.length);
		}
		yield return new WaitForEndOfFrame();
		// Firing is re-enabled only after the reload clip lengths have elapsed.
		LevelManagerScript.Instance.canFire=true;
	}

}
