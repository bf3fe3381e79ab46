using UnityEngine;

/// <summary>
/// Holds the clouds as its children. Enabling it starts the sky afresh with startClouds clouds;
/// GenerateCloud sends an idle cloud out, so the sky can grow up to the clouds it holds, and ClearSkies
/// stops and hides every cloud.
/// </summary>
public class CloudManagerScript : MonoBehaviour
{
    public Color bridgeColor, roadColor, desertColor;
    public Sprite[] cloudSprites;
    public Transform leftPosition, rightPosition;
    public int startClouds = 3;
    [HideInInspector]
    public int activeClouds;

    void OnEnable()
    {
        ClearSkies();
        for (int i = 0; i < startClouds; i++)
        {
            GenerateCloud();
        }
    }

    public void GenerateCloud()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            CloudsScript cloud = transform.GetChild(i).GetComponent<CloudsScript>();
            if (cloud != null && !cloud.gameObject.activeSelf)
            {
                activeClouds++;
                cloud.leftPosition = leftPosition;
                cloud.rightPosition = rightPosition;
                cloud.gameObject.SetActive(true);
                cloud.Move();
                return;
            }
        }
    }

    public void ClearSkies()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            CloudsScript cloud = transform.GetChild(i).GetComponent<CloudsScript>();
            if (cloud != null)
            {
                cloud.StopAllCoroutines();
                cloud.gameObject.SetActive(false);
            }
        }
        activeClouds = 0;
    }
}
