/*
 * Each physics step, unless static pause or player-destroyed flags are set, turns this object
 * toward the object named "Player Tank", which is looked up once in Start.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TargetEnemyTank : MonoBehaviour
{
    private Transform target;

    public float speed;

    public virtual void Start()
    {
        target = GameObject.Find("Player Tank").transform;
    }

    public virtual void FixedUpdate()
    {
        if (!GameControllerScript.isPause && !EnemyBulletCollision.isPlayerDestroyed)
        {
            Vector3 toTarget = target.position - transform.position;
            // Speed is a turn rate in radians per second; for example, with speed 2 and a 0.02
            // step this turns at most 0.04 radians.
            float maxRadiansDelta = speed*Time.deltaTime;
            Vector3 newForward = Vector3.RotateTowards(transform.forward, toTarget, maxRadiansDelta, 0f);
            transform.rotation = Quaternion.LookRotation(newForward);
        }
    }

    public virtual void Main()
    {
    }
}
