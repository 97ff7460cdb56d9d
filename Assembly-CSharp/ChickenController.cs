using UnityEngine;

/// <summary>
/// The chicken: it follows the hero unless it is away from him.
/// 挂载对象：the object tagged "Chicken"
/// </summary>
public class ChickenController : MonoBehaviour
{
    public float speed = 3f;
    public bool awayFromHero;
    private Transform hero;

    void Start()
    {
        hero = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {
        if (!awayFromHero)
        {
            transform.position = Vector3.MoveTowards(transform.position, hero.position, speed * Time.deltaTime);
        }
    }

    public void SetAlpha()
    {
        HeroController.SetRendererAlpha(gameObject, 0.5f);
    }

    public void ResetAlpha()
    {
        HeroController.SetRendererAlpha(gameObject, 1f);
    }
}
