/*
 * Each method sets a quality level by index, 0 for LOW through 5 for ULTRAHIGH, in the project's
 * quality list order.
 */
using UnityEngine;

public class GRAPHIC : MonoBehaviour {

	public void LOW()
	{
		QualitySettings.SetQualityLevel(0);
	}
	public void MEDIUM()
	{
		QualitySettings.SetQualityLevel (1);
	}
	public void HIGH()
	{
		QualitySettings.SetQualityLevel (2);
	}
	public void VERYHIGH()
	{
		QualitySettings.SetQualityLevel (3);
	}
	public void HIGHHIGH()
	{
		QualitySettings.SetQualityLevel (4);
	}
	public void ULTRAHIGH()
	{
		QualitySettings.SetQualityLevel (5);
	}

}
