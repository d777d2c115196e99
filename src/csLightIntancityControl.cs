using UnityEngine;

public class csLightIntancityControl : MonoBehaviour {

	public Light _light;
	private float _time;
	public float Delay = 0.5f;
	public float Down = 1f;

	void Update () 
	{
		_time = _time + Time.deltaTime; // object time passing
		if (_time > Delay) // if time > how long will light on
		{
			if (_light.intensity>0) // does light on still?
			{
				_light.intensity = _light.intensity - ((Time.deltaTime) * Down); // Reduce light intensity
			}
			if (_light.intensity <= 0) // did it reach zero?
			{
				_light.intensity = 0; // if reached, let it stay at 0.
			}
		}
	}
}
