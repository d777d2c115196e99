using UnityEngine;

public class Skidmarks : MonoBehaviour {

	public struct MarkSection
	{
		public Vector3 Pos;
		public Vector3 Normal;
		public float Intensity;
		public int LastIndex;
	}

	const int MAX_MARKS = 1024;
	public MarkSection[] skidmarks = new MarkSection[MAX_MARKS];
	int markIndex;

	public int AddSkidMark (Vector3 pos, Vector3 normal, float intensity, int lastIndex)
	{
		int index = markIndex;
		skidmarks[index].Pos = pos;
		skidmarks[index].Normal = normal;
		skidmarks[index].Intensity = intensity;
		skidmarks[index].LastIndex = lastIndex;
		markIndex = (markIndex + 1) % MAX_MARKS;
		return index;
	}
}
