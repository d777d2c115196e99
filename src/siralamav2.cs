/*
 * Shows the player's race position each frame by comparing pathindex across all motors, with
 * Motor[0] as the player's bike, which Start picks from seciliMotorlar using the saved
 * secilenMotorInt. LateUpdate finds the leading and trailing motor, and the player is first if
 * leading, last if trailing, and otherwise second.
 */
using UnityEngine;

using UnityEngine.UI;

public class siralamav2 : MonoBehaviour
{

	public AiMotorv3[] Motor;
	public GameObject[] seciliMotorlar;

	private int max, min;	
	private int birinci, sonuncu;

	public Text OyuncuDereceText;

    void Start()
    {
        Motor[0] = seciliMotorlar[PlayerPrefs.GetInt("secilenMotorInt")].GetComponentInChildren<AiMotorv3>();
    }

	void LateUpdate()
	{

		#region oyuncu en yukardaysa
		max = Motor[0].pathindex;
		birinci = 0;
		for (int i=1; i<Motor.Length; i++)
		{
			if (Motor[i].pathindex>max) //her AImotor icerisindeki pathindexi alip siraliyo.
			{
				max = Motor[i].pathindex;
				birinci = i;
			}
		}

		min = Motor[0].pathindex; 
		sonuncu = 0;
		for(int i =1;i<Motor.Length;i++)
		{
			if(Motor[i].pathindex<min) 
			{ 
				min = Motor[i].pathindex;
				sonuncu = i;
			}
		}

		// Only races with two or three motors update the text, and in a tie the lower index wins.
		if(Motor.Length == 3)
		{ 
			if(birinci == 0) 
			{
				OyuncuDereceText.text = "1st";
			}
			else if(sonuncu == 0) 
			{
				OyuncuDereceText.text = "3rd";
			}
			else
			{
				OyuncuDereceText.text = "2nd";
			}
		}
		if(Motor.Length == 2)
		{ 
			if(birinci == 0) 
			{
				OyuncuDereceText.text = "1st";
			}
			else if(sonuncu == 0) 
			{
				OyuncuDereceText.text = "2nd";
			}
		}
		#endregion 
	}
}
