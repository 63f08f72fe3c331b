/*
 * Serializable per-weapon data holder with no behaviour of its own: firing settings, ammo counts,
 * effect assets and a default aim pose, all public for other scripts and the Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class WeaponClass
{
	public bool firearms;

	public float fireRate;

	public int bulletperClip;

	public int WeaponPower;

	public Renderer Muzzle;

	public AudioClip shootSound;

	public Texture[] WeaponBulletGUI;

	public int MaxNbrClip;

	public float NbClip;

	public int bulletleft;

	public float nextFireTime = 0f;

	public float bulletinMagasine;

	public Vector3 AimPosition = new Vector3(-0.1615f, -0.044f, -0.45f);

	public float AimAngle = 358.5694f;

	public WeaponClass()
	{
	}
}
