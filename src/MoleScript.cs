using UnityEngine;
using System.Collections;

/// <summary>
/// A mole in its hole. GoUp raises it by upDistance at moveSpeed, keeps it up for waitTime seconds, sinks
/// it back and deactivates it, so MoleManager can pick it again. A shot (ReduceHP) takes it down at once:
/// it scores as a one-hit arcade target and deactivates, which also stops _GoUp.
/// </summary>
public class MoleScript : MonoBehaviour
{
    [HideInInspector]
    public float moveSpeed;
    public float upDistance = 1f;
    private Vector2 downPos;

    void Awake()
    {
        downPos = transform.position;
    }

    public void GoUp(float waitTime)
    {
        StartCoroutine(_GoUp(waitTime));
    }

    IEnumerator _GoUp(float waitTime)
    {
        Vector2 upPos = downPos + Vector2.up * upDistance;
        transform.position = downPos;
        while ((Vector2)transform.position != upPos)
        {
            transform.position = Vector2.MoveTowards(transform.position, upPos, moveSpeed * Time.deltaTime);
            yield return null;
        }
        yield return new WaitForSeconds(waitTime);
        while ((Vector2)transform.position != downPos)
        {
            transform.position = Vector2.MoveTowards(transform.position, downPos, moveSpeed * Time.deltaTime);
            yield return null;
        }
        gameObject.SetActive(false);
    }

    void ReduceHP()
    {
        gameObject.SetActive(false);
        LevelManagerScript.Instance.ChangeComboAndScore(1, 1); // 1 means HIT, a one-hit target is worth 1
        GameObject particles = Instantiate(LevelManagerScript.Instance.particles, transform.position, Quaternion.identity);
        Destroy(particles, 1.2f);
    }
}
