// Stand-in for the bullet asset's AS_Bullet: the game's scripts use it as a type only.
public class AS_Bullet
{
}
