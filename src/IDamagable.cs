/// <summary>
/// Implementers take a hit carrying a value of type parameter DamageObject.
/// </summary>
public interface IDamagable <DamageObject>
{
	void Hit(DamageObject DO);
}
