/*
 * Drives one cloud sprite across the screen between two anchor transforms set from outside. Move
 * picks a tint by level band, a random sprite, scale and direction, then starts MoveClouds, which
 * glides the cloud while shrinking or growing it. When it arrives, it deactivates itself and asks
 * the parent manager for replacements. Awake must run before Move so the manager reference exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CloudsScript : MonoBehaviour
{

    [HideInInspector]
    public Transform leftPosition, rightPosition;
    [HideInInspector]
    public Color myColor;
    private CloudManagerScript manager;
    private float tmpScale;
    void Awake()
    {
        // The cloud must be a child of an object carrying CloudManagerScript, since Move reads
        // colors and sprites from it.
        manager = transform.parent.GetComponent<CloudManagerScript>();
    }

    int sideControl;

    public void Move()
    {
        // precisionLevelID picks the tint: below 10 gives bridge, 10 to 19 gives road, 20 and up
        // gives desert; for example 15 gives roadColor.
        if (LevelManagerScript.Instance.precisionLevelID < 10)
        {
            myColor = manager.bridgeColor;
        }
        else if (LevelManagerScript.Instance.precisionLevelID >= 10 && LevelManagerScript.Instance.precisionLevelID < 20)
        {
            myColor = transform.parent.GetComponent<CloudManagerScript>().roadColor;
        }
        else
        {
            myColor = transform.parent.GetComponent<CloudManagerScript>().desertColor;
        }

        GetComponent<SpriteRenderer>().color = myColor;
        // The integer Random.Range excludes its maximum, so the index is 0, 1 or 2 and
        // cloudSprites needs at least three entries.
        GetComponent<SpriteRenderer>().sprite = manager.cloudSprites[Random.Range(0, 3)];
        tmpScale = Random.Range(1f, 1.5f);
        transform.localScale = new Vector2(tmpScale, tmpScale);
        // 0 sends the cloud left to right while shrinking, 1 sends it right to left while growing
        // from zero.
        sideControl = Random.Range(0, 2);
        StartCoroutine(MoveClouds());
    }

    IEnumerator MoveClouds()
    {
        if (sideControl == 0)
        {
            transform.position = new Vector2(leftPosition.position.x + Random.Range(-3f, 3f), leftPosition.position.y);
            float randomFactor = Random.Range(30f, 40f);
            // Speed scales with the gap, so a crossing takes roughly 30 to 40 seconds; a 60 unit
            // gap over 30 gives 2 units per second.
            float speed = Mathf.Abs(Vector2.Distance(transform.position, rightPosition.position) / randomFactor);

            float newRight = rightPosition.position.x + Random.Range(-3f, 3f);

            while (transform.position.y != rightPosition.position.y)
            {
                transform.position = Vector2.MoveTowards(transform.position, new Vector2(newRight, rightPosition.position.y), speed * Time.deltaTime);
                // Scale changes at a third of the movement rate.
                transform.localScale = Vector2.MoveTowards(transform.localScale, Vector2.zero, speed * Time.deltaTime / 3f);
                yield return null;
            }
        }
        else
        {
            float newLeft = leftPosition.position.x + Random.Range(-3f, 3f);
            transform.position = new Vector2(rightPosition.position.x + Random.Range(-3f, 3f), rightPosition.position.y);

            float randomFactor = Random.Range(30f, 40f);
            float speed = Mathf.Abs(Vector2.Distance(leftPosition.position, transform.position) / randomFactor);

            transform.localScale = Vector2.zero;

            while (transform.position.y != leftPosition.position.y)
            {
                transform.position = Vector2.MoveTowards(transform.position, new Vector2(newLeft, leftPosition.position.y), speed * Time.deltaTime);
                transform.localScale = Vector2.MoveTowards(transform.localScale, new Vector2(tmpScale, tmpScale), speed * Time.deltaTime/3f);
                yield return null;
            }
        }
        gameObject.SetActive(false);
        // One replacement is always requested, and a second one with a one in three chance.
        manager.activeClouds--;
        manager.GenerateCloud();

        if (Random.Range(0, 3) == 0)
        {
            manager.GenerateCloud();
        }

    }
}
