/*
 * Plays pooled particle effects by turning on one GameObject from a scene-assigned array at a
 * given world position. Awake stores the component in a static field, and the four static
 * ShowMagicParticle overloads work only through that field. Each overload takes the requested slot
 * if it is in range and inactive, or else draws a random slot. It then optionally sets the slot's
 * deactivation delay, moves the slot and activates it. Any failure is caught and logged, not
 * rethrown.
 */
using UnityEngine;

public class showMagicParticle : MonoBehaviour {

	/// <summary>
	/// Pool of effect objects; a slot counts as busy while it is active in the hierarchy.
	/// </summary>
	public GameObject[] particle;
	public string sortingLayerName;
	public int sortingOrder;

	/// <summary>
	/// Holds whichever instance ran Awake last; while it is null every ShowMagicParticle call
	/// throws inside its try and only logs.
	/// </summary>
	public static showMagicParticle particleStatic = null;

	// Use this for initialization
	void Awake () {
		particleStatic = this.GetComponent<showMagicParticle> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the magic particle.
	/// </summary>
	/// <param name="position">Position.</param>
	/// <param name="deActiveTime">De active time.</param>
	/// <param name="particleIndex">Particle index.</param>
	public static void ShowMagicParticle(Vector3 position, float deActiveTime, int particleIndex)
    {
		int count = 0;
        try
        {
			if (particleStatic.particle != null)
			{
				// Index -1, an index at or past the end, or a busy slot triggers a random draw;
				// other negative indices throw and are logged.
				if (particleIndex >= particleStatic.particle.Length || particleIndex == -1 || particleStatic.particle[particleIndex].activeInHierarchy)
				{
					// Random.Range with ints excludes the upper bound, so a 4-slot pool draws 0 to
					// 3. After three busy draws the last one is used anyway, which restarts that
					// effect at the new position.
					do
					{
						count++;
						// With an empty array the draw returns 0, so the index is out of range,
						// and the exception is caught.
						particleIndex = Random.Range(0, particleStatic.particle.Length);
					} while (particleStatic.particle[particleIndex].activeInHierarchy && count < 3);
				}
				// The chosen object needs a deactiveParticle component; otherwise this throws
				// before the object is moved or shown.
				particleStatic.particle[particleIndex].GetComponent<deactiveParticle>().DeactiveTime = deActiveTime;
				particleStatic.particle[particleIndex].transform.position = position;
                particleStatic.particle[particleIndex].SetActive(true);
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

	/// <summary>
	/// Shows the magic particle.
	/// </summary>
	/// <param name="position">Position.</param>
	/// <param name="particleIndex">Particle index.</param>
	public static void ShowMagicParticle(Vector3 position, int particleIndex)
	{
		int count = 0;
		try
		{
			if (particleStatic.particle != null)
			{
				if (particleIndex >= particleStatic.particle.Length || particleIndex == -1 || particleStatic.particle[particleIndex].activeInHierarchy)
				{
					do
					{
						count++;
						particleIndex = Random.Range(0, particleStatic.particle.Length);
					} while (particleStatic.particle[particleIndex].activeInHierarchy && count < 3);
				}
				particleStatic.particle[particleIndex].transform.position = position;
				particleStatic.particle[particleIndex].SetActive(true);
			}
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
	}

	/// <summary>
	/// Shows the magic particle.
	/// </summary>
	/// <param name="position">Position.</param>
	/// <param name="deActiveTime">De active time.</param>
	public static void ShowMagicParticle(Vector3 position, float deActiveTime)
	{
		int count = 0;
		// Starting at -1 always forces a random slot choice.
		int particleIndex = -1;
		try
		{
			if (particleStatic.particle != null)
			{
				if (particleIndex >= particleStatic.particle.Length || particleIndex == -1 || particleStatic.particle[particleIndex].activeInHierarchy)
				{
					do
					{
						count++;
						particleIndex = Random.Range(0, particleStatic.particle.Length);
					} while (particleStatic.particle[particleIndex].activeInHierarchy && count < 3);
				}
				particleStatic.particle[particleIndex].GetComponent<deactiveParticle>().DeactiveTime = deActiveTime;
				particleStatic.particle[particleIndex].transform.position = position;
				particleStatic.particle[particleIndex].SetActive(true);
			}
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
	}

	/// <summary>
	/// Shows the magic particle.
	/// </summary>
	/// <param name="position">Position.</param>
	public static void ShowMagicParticle(Vector3 position)
    {
		int particleIndex = -1;
		int count = 0;
        try
        {
			if (particleStatic.particle != null)
			{
				if (particleIndex >= particleStatic.particle.Length || particleIndex == -1 || particleStatic.particle[particleIndex].activeInHierarchy)
				{
					do
					{
						count++;
						particleIndex = Random.Range(0, particleStatic.particle.Length);
					} while (particleStatic.particle[particleIndex].activeInHierarchy && count < 3);
				}
				particleStatic.particle[particleIndex].transform.position = position;
                particleStatic.particle[particleIndex].SetActive(true);
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
        }
    }
}
