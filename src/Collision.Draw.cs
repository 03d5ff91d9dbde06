/*
 * Draws a collision debug overlay for the first cerberus entry: the 64-pixel grid cell holding the
 * center of its 36x36 hitbox, then the hitbox itself. Each is drawn from a region of
 * collisionTexture and shifted by the camera's scroll.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
	partial class Collision
	{

		public Texture2D collisionTexture { get; set; }

		public void DrawCollision(SpriteBatch spriteBatch, MainAction mainAction, Camera camera)
		{
			#region Render Hitboxbase

			// The hitbox sits 30 right and 48 down from the stored position, and the on-screen
			// hitbox below repeats these offsets.
			Rectangle cerberusHitboxbase = new Rectangle(mainAction.cerberusPositionX[0] + 30, mainAction.cerberusPositionY[0] + 48, 36, 36);
			int hitboxCenterX = cerberusHitboxbase.Left + 18;
			int hitboxCenterY = cerberusHitboxbase.Top + 18;
			// Splits the center into a cell index and an offset within the cell; for example,
			// center X 100 gives offset 36 and cell (100-36)/64 = 1.
			int positionInBlockX = hitboxCenterX % 64;
			int cerberusInBlockX = (hitboxCenterX - positionInBlockX) / 64;
			int positionInBlockY = hitboxCenterY % 64;
			int cerberusInBlockY = (hitboxCenterY - positionInBlockY) / 64;
			// 1. hit_check_B
				Rectangle stageRect = new Rectangle(64, 0, 16, 16);
				Rectangle destinationStage = new Rectangle(cerberusInBlockX * 64 - camera.distanceScrolledX, cerberusInBlockY * 64 - camera.distanceScrolledY, 64, 64);
				spriteBatch.Draw(collisionTexture, destinationStage, stageRect, Color.White);

			// 2. hit_check_A
			Rectangle hitboxRect = new Rectangle(64, 16, 12, 12);
			Rectangle destinationHitbox = new Rectangle(mainAction.cerberusPositionX[0] + 30 - camera.distanceScrolledX, mainAction.cerberusPositionY[0] + 48 - camera.distanceScrolledY, 36, 36);
			spriteBatch.Draw(collisionTexture, destinationHitbox, hitboxRect, Color.White);
			#endregion
		}

	}
}
