/*
 * Keeps the coin count across scenes. The first instance survives scene loads, becomes the static
 * control and loads the saved count, while any later copy destroys itself. SavePlayerCoinData and
 * LoadPlayerCoinData move the count to and from a binary file under
 * Application.persistentDataPath.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.UI;

public class gamecontrol : MonoBehaviour {

    public static gamecontrol control;

    public float health;
    public float experience;
    public int coin;

    public Text coinText;


    // Use this for initialization
    void Awake() {
        // Loading only on first creation means returning to a scene that holds a copy does not
        // overwrite the in-memory count.
        if (control == null)
        {
            DontDestroyOnLoad(gameObject);
            control = this;
            LoadPlayerCoinData();
        }
        else if(control!=this)
        {
            Destroy(gameObject);
        }
    }
	
    // Update is called once per frame
    void Update () {
        // coinText must be assigned, since it is refreshed every frame.
        coinText.text = coin.ToString();
    }
    

    

    public void SavePlayerCoinData()
    {
        BinaryFormatter bf = new BinaryFormatter();

        // File.Create replaces any existing save each time.
        FileStream file = File.Create(Application.persistentDataPath + "/norviza.dat");

        PlayerCoinData data = new PlayerCoinData();
        data.coinData = coin;

        bf.Serialize(file, data);
        file.Close();
    }


    public void LoadPlayerCoinData()
    {
        if(File.Exists(Application.persistentDataPath + "/norviza.dat"))
        {
        BinaryFormatter bf = new BinaryFormatter();
        // The binder accepts only PlayerCoinData and throws a SerializationException for any other
        // type named in the file, so such a file fails to load.
        bf.Binder = new PlayerCoinDataBinder();
        using FileStream file = File.Open(Application.persistentDataPath + "/norviza.dat", FileMode.Open); // closed also when the binder refuses the file

        PlayerCoinData data = (PlayerCoinData)bf.Deserialize(file);
        file.Close();

        coin = data.coinData;
        }
    }

}

class PlayerCoinDataBinder : SerializationBinder
{
    public override System.Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(PlayerCoinData).FullName)
        {
            return typeof(PlayerCoinData);
        }
        throw new SerializationException("Unexpected type in save data: " + typeName);
    }
}

[System.Serializable]
class PlayerCoinData
{
    public int coinData;
}

[System.Serializable]
class PlayerLevelTime
{
    public float[] leveltime;
}
