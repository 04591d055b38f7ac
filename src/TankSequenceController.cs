/*
 * Releases tanks in three waves. A wave's tanks are activated once every tank of the previous wave
 * has no MeshCollider left anywhere in its hierarchy. The tankActive flags stop each wave from
 * triggering again.
 */
using UnityEngine;

public class TankSequenceController : MonoBehaviour {
	public GameObject[] tankArray;
	public bool[] tankActive;

	public TankSequenceController() {
	}

	public virtual void Start () {
	
	}

	public virtual void Update () {
		// Wave one (index 0) counts as cleared when no MeshCollider remains under it; clearing it
		// releases indices 1 and 5 and sets tankActive[1] false so the second check can fire.
		if(tankArray[0].GetComponentsInChildren(typeof(MeshCollider)).Length==0  && !tankActive[0])
		{
			tankArray[1].SetActive(true);
			tankArray[5].SetActive(true);
			tankActive[0]=true;
			tankActive[1]=false;
			print(tankActive[1]);
		}

		if(tankArray[1].GetComponentsInChildren(typeof(MeshCollider)).Length==0  &&
		   tankArray[5].GetComponentsInChildren(typeof(MeshCollider)).Length==0  && !tankActive[1])
		{
			tankArray[2].SetActive(true);
			tankArray[3].SetActive(true);
			tankArray[4].SetActive(true);
			tankArray[6].SetActive(true);
			tankActive[1]=true;
			tankActive[2]=false;
		}
		// The final wave (indices 7 to 11) needs all four second-wave tanks cleared.
		if(tankArray[2].GetComponentsInChildren(typeof(MeshCollider)).Length==0  &&
		   tankArray[3].GetComponentsInChildren(typeof(MeshCollider)).Length==0  &&
		   tankArray[4].GetComponentsInChildren(typeof(MeshCollider)).Length==0  &&
		   tankArray[6].GetComponentsInChildren(typeof(MeshCollider)).Length==0  && !tankActive[2])
		{
			tankArray[7].SetActive(true);
			tankArray[8].SetActive(true);
			tankArray[9].SetActive(true);
			tankArray[10].SetActive(true);
			tankArray[11].SetActive(true);
			tankActive[2]=true;
		}
	}

	public virtual void Main() {
	}
}
