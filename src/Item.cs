using System.Xml.Serialization;

public class Item
{
    [XmlAttribute("name")]
    public string name;

    public string singleRace;
    public string multiplayer;
    public string garage;
    public string shop;
    public string options;
    public string level_acma;
    public string race;

    public string lowterrainquality;
    public string mediumterrainquality;
    public string highterrainquality;

    public string bttnOn;
    public string bttnOFF;

    public string button;
    public string tilt;
}
