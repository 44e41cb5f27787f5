/*
 * What effects do to a fighter through its controller, whatever drives it. AnimationController
 * implements it.
 */
public interface EntityController
{
	bool Freeze();
	bool Unfreeze();
}
