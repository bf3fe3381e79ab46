using UnityEngine;

/// <summary>
/// Holds the clouds as its children. Enabling it starts the sky; GenerateCloud sends an idle cloud out
/// while fewer than maxClouds are out, and ClearSkies stops and hides every cloud.
/// </summary>
public class CloudManagerScript : MonoBehaviour
{
    public Color bridgeColor, roadColor, desertColor;
    public Sprite[] cloudSprites;
    public Transform leftPosition, rightPosition;
    public int maxClouds = 3;
    [HideInInspector]
    public int activeClouds;

    void OnEnable()
    {
        for (int i = 0; i < maxClouds; i++)
        {
            GenerateCloud();
        }
    }

    public void GenerateCloud()
    {
        if (activeClouds >= maxClouds)
        {
            return;
        }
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
