/// <summary>
/// Slides the object back and forth along z each frame, leaving x and y unchanged.
/// </summary>
[System.Serializable]
public class Dozer : UnityEngine.MonoBehaviour
{
	public Dozer()
	{
	}
	
	public virtual void  Update()
	{
		UnityEngine.Vector3 position = transform.position;
		// z bounces between 23 and 41.6 at 5 units per second, e.g. time 4 gives 40.2.
		position.z = UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 5, 18.6f) + 23;
		// Vector3 is a struct, so the edited copy must be assigned back to move the object.
		transform.position = position;
	}
	
	public virtual void  Main()
	{
	}
}
