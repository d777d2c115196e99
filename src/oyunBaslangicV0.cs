/*
 * Enables the bike and rider chosen in PlayerPrefs and drives the speed and lap-time text. Start
 * builds string lookup tables, activates the selected entry of motorlar and caches its MBike and
 * AiMotorv3. It then enables one rider out of Adamlar. Update reads bikeSpeed and timeAi from
 * those cached components each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class oyunBaslangicV0 : MonoBehaviour
{
	public GameObject[] motorlar;
	int motorNumber;

	public GameObject[] Adamlar;

	

	public float Timer, baslangictimer;

	string dk, saniye, salise;

	public Text hizGostergesi;

	float deltaTime = 0.0f;

	/// <summary>
	/// Holds "0" to "149" so Update picks ready strings instead of formatting numbers. A speed or
	/// minute value of 150 or more falls outside this table.
	/// </summary>
	string[] intToString = new string[150];

	/// <summary>
	/// Two-digit forms for 0 to 9, used for the seconds, hundredths and minutes below ten.
	/// </summary>
	string[] intToStringforTime = new string[10];

	public Text dakikaTxt;

	public Text saniyeTxt;

	public Text saliseTxt;

	int dakikaInt;
	int saniyeInt;
	int saliseInt;

	int dakikagostergesayac;

	int frameCount;

	


	private MBike seciliMotorMbike;
	private AiMotorv3 seciliMotorAi;

	// Start is called before the first frame update
	void Start()
	{
		

		for (int i= 0; i < 150; i++)
        {
			intToString[i] = i.ToString();
        }

		intToStringforTime[0] = "00";
		intToStringforTime[1] = "01";
		intToStringforTime[2] = "02";
		intToStringforTime[3] = "03";
		intToStringforTime[4] = "04";
		intToStringforTime[5] = "05";
		intToStringforTime[6] = "06";
		intToStringforTime[7] = "07";
		intToStringforTime[8] = "08";
		intToStringforTime[9] = "09";	

		for (int a = 0; a < motorlar.Length; a++)
		{
			

			if (PlayerPrefs.GetInt("secilenMotorInt") == a)
			{
				motorlar[a].GetComponentInChildren<MBike>().Motor.SetActive(true);

				motorlar[a].GetComponentInChildren<MBike>().ai = false;

				motorNumber = a;

				seciliMotorMbike = motorlar[a].GetComponentInChildren<MBike>();
				seciliMotorAi = motorlar[a].GetComponentInChildren<AiMotorv3>();

			}
			else
			{
				motorlar[a].SetActive(false);
			}
		}

		
		// Riders are laid out eight per bike, so bike 2 with rider 3 gives index 19. The loop
		// covers 88 entries, which is 11 bikes of 8 riders.
		int adamSecilenMotorNumber = ((PlayerPrefs.GetInt("secilenMotorInt")) * 8) + PlayerPrefs.GetInt("secilenAdamInt");

		for (int i = 0; i < 88; i++)
		{
			if (i == adamSecilenMotorNumber)
			{
				Adamlar[i].SetActive(true);
			}
			else
			{
				Adamlar[i].SetActive(false);
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
		hizGostergesi.text = intToString[(int)seciliMotorMbike.bikeSpeed];

		Timer = seciliMotorAi.timeAi;


		// The minutes text changes only on a frame whose whole seconds are 0, and
		// dakikagostergesayac lets it change once per minute. For example, Timer 120.4 shows "02".
		if ((int)(Timer % 60f) == 0 && dakikagostergesayac == 0)
		{

			dakikagostergesayac += 1;
			if ((int)(Timer / 60f) < 10)
				dakikaTxt.text = intToStringforTime[(int)(Timer / 60f)];
			else
				dakikaTxt.text = intToString[(int)(Timer / 60f)];

		}
		else if ((int)(Timer % 60f) != 0)
		{
			dakikagostergesayac = 0;
		}

		if ((int)(Timer % 60f) < 10)
			saniyeTxt.text = intToStringforTime[(int)(Timer % 60f)];
		else
			saniyeTxt.text = intToString[(int)(Timer % 60f)];

		// Hundredths: Timer 65.25 gives 6525 % 100 = 25, and the seconds above give 65 % 60 = 5,
		// shown as "05".
		if ((int)(Timer * 100f % 100) < 10)
			saliseTxt.text = intToStringforTime[(int)(Timer * 100f % 100)];
		else
			saliseTxt.text = intToString[(int)(Timer * 100f % 100)];


	}
}
