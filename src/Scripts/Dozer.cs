[System.Serializable]
public class Dozer : UnityEngine.MonoBehaviour
{
	public Dozer()
	{
	}
	
	public virtual void  Update()
	{
		float num = UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 5, 18.6f) + 23;
		UnityEngine.Vector3 position = ((UnityEngine.Component)this).transform.position;
		position.z = num;
		((UnityEngine.Component)this).transform.position = position;
	}
	
	public virtual void  Main()
	{
	}
}
