/*
 * Spawns enemies, player shots, dragon fire and explosions, and runs the per-frame player and
 * enemy updates for the game. UpdatePlayer reads the keyboard and gamepad states held in the class
 * to move and clamp the player, and to start sword combos, king slashes, dragon fire, arrows,
 * thunder and spear attacks. Those attacks feed the shared projectiles and explosions lists
 * through the Add helpers. UpdateEnemies spends spawn tickets on AddEnemy, fires cannonballs,
 * keeps enemies inside the arena once they have entered it, and removes dead ones, dropping a
 * power-up orb, lowering Einer and calling UpdateCounter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace raadx
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Builds one enemy from a random type and a random spawn point outside the arena, and
		/// appends it to enemies. Type and level choose both the sprite sheet and the Initialize
		/// arguments; the two if-chains must stay in step.
		/// </summary>
		private void AddEnemy()
		{
			Animation animation = new Animation();
			// Next(1, 5) yields 1 to 4, so type 5 can only come from the Level > 17 override
			// below.
			int enemyType = this.random.Next(1, 5);
			// On level 0 the redraw uses Next(1, 3), which only returns 1 or 2, so the loop runs
			// at most once and leaves type 1 or 2.
			if (this.Level == 0)
			{
				while (enemyType > 2)
				{
					enemyType = this.random.Next(1, 3);
				}
			}
			// Levels 3 and 6 cap the type at 3 the same way. Other levels below 18 keep the full 1
			// to 4 range.
			if (this.Level == 3)
			{
				while (enemyType > 3)
				{
					enemyType = this.random.Next(1, 4);
				}
			}
			if (this.Level == 6)
			{
				while (enemyType > 3)
				{
					enemyType = this.random.Next(1, 4);
				}
			}
			// Past level 17 every spawn is type 5, whatever was drawn above.
			if (this.Level > 17)
			{
				enemyType = 5;
			}
			if (enemyType == 1)
			{
				animation.Initialize(this.enemyTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 0);
			}
			if (enemyType == 2)
			{
				animation.Initialize(this.enemyTexture, Vector2.Zero, 16, 16, 4, 100, Color.White, 3f, true, 2, 1);
			}
			if (enemyType == 3)
			{
				animation.Initialize(this.enemy2Texture, Vector2.Zero, 20, 26, 0, 100, Color.White, 3f, true, 0, 0);
			}
			if (enemyType == 4)
			{
				animation.Initialize(this.enemy3Texture, Vector2.Zero, 16, 21, 0, 100, Color.White, 3f, true, 0, 0);
			}
			if (enemyType == 5)
			{
				animation.Initialize(this.finalenemyTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, 0);
			}
			// This random point is only the fallback; every side value 1 to 4 overwrites at least
			// one coordinate below.
			Vector2 position = new Vector2(this.random.Next(-100, base.GraphicsDevice.Viewport.Width + 100), this.random.Next(-100, base.GraphicsDevice.Viewport.Height + 100));
			// Sides are 1 right, 2 left, 3 bottom and 4 top, all just outside the arena. Level 12
			// never uses the top side, and its side-1 and side-2 spawns land at Y 316 or below.
			// This matches the level 12 clamps on the player and the enemies.
			int side = this.random.Next(1, 5);
			if (side == 4 && this.Level == 12)
			{
				side = 3;
			}
			if (side == 1)
			{
				position.X = 1000f;
				position.Y = this.random.Next(-100, base.GraphicsDevice.Viewport.Height + 100);
				if (this.Level == 12)
				{
					position.X = 1000f;
					// On level 12 this overwrites the Y chosen above with the 316-based range.
					position.Y = this.random.Next(316, base.GraphicsDevice.Viewport.Height + 100);
				}
			}
			else if (side == 2)
			{
				position.X = -40f;
				position.Y = this.random.Next(-100, base.GraphicsDevice.Viewport.Height + 100);
				if (this.Level == 12)
				{
					position.X = -40f;
					position.Y = this.random.Next(316, base.GraphicsDevice.Viewport.Height + 100);
				}
			}
			else if (side == 3)
			{
				position.X = this.random.Next(-100, base.GraphicsDevice.Viewport.Width + 100);
				position.Y = 570f;
			}
			else if (side == 4)
			{
				position.X = this.random.Next(-100, base.GraphicsDevice.Viewport.Width + 100);
				position.Y = -40f;
			}
			// The Initialize arguments are chosen per type. Of these, only type 4 passes a last
			// argument of 1f, the value that UpdateEnemies compares with enemyMoveSpeed before
			// firing cannonballs.
			Enemy enemy = new Enemy();
			if (enemyType == 1)
			{
				enemy.Initialize(animation, position, 8, 2, 1.2f);
			}
			if (enemyType == 2)
			{
				enemy.Initialize(animation, position, 3, 1, 2.2f);
			}
			if (enemyType == 3)
			{
				enemy.Initialize(animation, position, 30, 3, 0.5f);
			}
			if (enemyType == 4)
			{
				enemy.Initialize(animation, position, 10, 1, 1f);
			}
			if (enemyType == 5)
			{
				enemy.Initialize(animation, position, 20, 2, 2f);
			}
			this.enemies.Add(enemy);
		}

		/// <summary>
		/// Spawns a player shot facing the player's current direction. Dragonactive and 0 are
		/// passed through to Projectile.Initialize.
		/// </summary>
		private void AddProjectile(Vector2 position)
		{
			Animation animation = new Animation();
			animation.Initialize(this.projectileTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, this.player.PlayerAnimation.Direction);
			Projectile projectile = new Projectile();
			projectile.Initialize(base.GraphicsDevice.Viewport, animation, position, this.Dragonactive, 0);
			this.projectiles.Add(projectile);
		}
		/// <summary>
		/// Spawns dragon fire 50 pixels above the given position, shifted 150 pixels toward the
		/// side the dragon faces. UpdatePlayer treats direction 2 as left and 3 as right.
		/// </summary>
		private void AddFire(Vector2 position)
		{
			Animation animation = new Animation();
			animation.Initialize(this.fireTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, this.Dragon.Direction);
			Projectile projectile = new Projectile();
			Vector2 firePosition = new Vector2(position.X, position.Y - 50f);
			if (this.Dragon.Direction == 2)
			{
				firePosition.X -= 150f;
			}
			if (this.Dragon.Direction == 3)
			{
				firePosition.X += 150f;
			}
			this.fireSound.Play();
			// Next(5, 15) gives a random last argument from 5 to 14 for each burst.
			projectile.Initialize(base.GraphicsDevice.Viewport, animation, firePosition, this.Dragonactive, this.random.Next(5, 15));
			this.projectiles.Add(projectile);
		}
		/// <summary>
		/// The explosion is added with looping off, into the same explosions list that also holds
		/// spear animations.
		/// </summary>
		private void AddExplosion(Vector2 position)
		{
			Animation animation = new Animation();
			animation.Initialize(this.explosionTexture, position, 16, 16, 5, 65, Color.White, 3f, false, 3, 4);
			this.explosions.Add(animation);
		}
		/// <summary>
		/// Runs once per frame while playing. The current and previous input states must already be
		/// set, because presses are detected as changes between them.
		/// </summary>
		private void UpdatePlayer(GameTime gameTime)
		{
			this.player.Update(gameTime);
			// Walking is allowed only when no sword slash, arrow, spear or wind is in progress.
			// The thumbstick needs more than 0.35 on an axis, which acts as a dead zone.
			if (!this.Swordslash.Active && this.Arrowfiring == 0 && this.Spearusing == 0 && this.Windactive == 0)
			{
				if (this.currentKeyboardState.IsKeyDown(Keys.Left) || this.currentGamePadState.DPad.Left == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.X < -0.35f)
				{
					if (this.Windactive != 1)
					{
						this.player.PlayerAnimation.Direction = 2;
					}
					// Once slashrecovery reaches 10, input still turns the player but no longer
					// moves them.
					if (this.slashrecovery < 10)
					{
						this.player.Position.X = this.player.Position.X - this.playerMoveSpeed;
					}
				}
				if (this.currentKeyboardState.IsKeyDown(Keys.Right) || this.currentGamePadState.DPad.Right == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.X > 0.35f)
				{
					if (this.Windactive != 1)
					{
						this.player.PlayerAnimation.Direction = 3;
					}
					if (this.slashrecovery < 10)
					{
						this.player.Position.X = this.player.Position.X + this.playerMoveSpeed;
					}
				}
				// XNA thumbstick Y is positive when pushed up, while screen Y grows downward, so
				// up subtracts from Position.Y.
				if (this.currentKeyboardState.IsKeyDown(Keys.Up) || this.currentGamePadState.DPad.Up == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.Y > 0.35f)
				{
					if (this.Windactive != 1)
					{
						this.player.PlayerAnimation.Direction = 0;
					}
					if (this.slashrecovery < 10)
					{
						this.player.Position.Y = this.player.Position.Y - this.playerMoveSpeed;
					}
				}
				if (this.currentKeyboardState.IsKeyDown(Keys.Down) || this.currentGamePadState.DPad.Down == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.Y < -0.35f)
				{
					if (this.Windactive != 1)
					{
						this.player.PlayerAnimation.Direction = 1;
					}
					if (this.slashrecovery < 10)
					{
						this.player.Position.Y = this.player.Position.Y + this.playerMoveSpeed;
					}
				}
			}
			else if (this.Arrowfiring == 0 && this.Spearusing == 0)
			{
				this.slashrecovery++;
				this.player.PlayerAnimation.Position = this.player.Position;
				this.player.PlayerAnimation.Update(gameTime);
				this.Swordslash.Position = this.player.Position;
			}
			// Walk frames advance only while some direction is held, so a standing player keeps
			// its current frame.
			if (this.currentKeyboardState.IsKeyDown(Keys.Up) || this.currentGamePadState.DPad.Up == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.Y > 0.35f || this.currentKeyboardState.IsKeyDown(Keys.Down) || this.currentGamePadState.DPad.Down == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.Y < -0.35f || this.currentKeyboardState.IsKeyDown(Keys.Left) || this.currentGamePadState.DPad.Left == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.X < -0.35f || this.currentKeyboardState.IsKeyDown(Keys.Right) || this.currentGamePadState.DPad.Right == ButtonState.Pressed || this.currentGamePadState.ThumbSticks.Left.X > 0.35f)
			{
				this.player.PlayerAnimation.Update(gameTime);
			}
			// Clamp boxes by level: 12 to 14 use a lower strip starting at Y 316, 18 to 22 use a
			// small central box, and all others use the default arena.
			if (this.Level > 11 && this.Level < 15)
			{
				this.player.Position.X = MathHelper.Clamp(this.player.Position.X, 20f, 940f);
				this.player.Position.Y = MathHelper.Clamp(this.player.Position.Y, 316f, 520f);
			}
			else if (this.Level > 17 && this.Level < 23)
			{
				this.player.Position.X = MathHelper.Clamp(this.player.Position.X, 260f, 710f);
				this.player.Position.Y = MathHelper.Clamp(this.player.Position.Y, 100f, 408f);
			}
			else
			{
				this.player.Position.X = MathHelper.Clamp(this.player.Position.X, 100f, 880f);
				this.player.Position.Y = MathHelper.Clamp(this.player.Position.Y, 100f, 450f);
			}
			// With an item in use and Poweruporb below 4, S or A triggers the dragon or king
			// attack instead of the normal sword.
			if (this.Itemuse == 1 && this.Poweruporb < 4)
			{
				// Dragon fire repeats while the button is held, limited only by dragonfireTime. It
				// needs no fresh press.
				if (this.Dragonactive == 1 && ((this.currentKeyboardState.IsKeyDown(Keys.S) && gameTime.TotalGameTime - this.previousDragonFireTime > this.dragonfireTime) || (this.currentGamePadState.Buttons.A == ButtonState.Pressed && gameTime.TotalGameTime - this.previousDragonFireTime > this.dragonfireTime)))
				{
					this.previousDragonFireTime = gameTime.TotalGameTime;
					this.AddFire(this.player.Position);
				}
				// A king slash needs a fresh press and no slash already active. It swaps the
				// king's strip and reuses the Swordslash slot and its timers.
				if (this.Kingactive == 1 && ((this.currentKeyboardState.IsKeyDown(Keys.S) && this.previousKeyboardState.IsKeyUp(Keys.S) && !this.Swordslash.Active) || (this.currentGamePadState.Buttons.A == ButtonState.Pressed && this.previousGamePadState.Buttons.A == ButtonState.Released && !this.Swordslash.Active)))
				{
					Animation animation = new Animation();
					this.King.spriteStrip = this.king2Texture;
					this.sword2Sound.Play();
					animation.Initialize(this.kingattackTexture, this.King.Position, 96, 91, 2, 100, Color.White, 3f, false, 0, this.King.Direction);
					this.Swordslash = animation;
					this.slashrecovery = 0;
					this.slashhitable = 0;
					this.previousSlashTime = gameTime.TotalGameTime;
					this.previousSlashHitableTime = gameTime.TotalGameTime;
				}
			}
			else if ((this.currentKeyboardState.IsKeyDown(Keys.S) && this.previousKeyboardState.IsKeyUp(Keys.S) && !this.Swordslash.Active && this.Spearusing == 0 && this.Arrowfiring == 0 && this.Windactive == 0) || (this.currentGamePadState.Buttons.A == ButtonState.Pressed && this.previousGamePadState.Buttons.A == ButtonState.Released && !this.Swordslash.Active && this.Spearusing == 0 && this.Arrowfiring == 0 && this.Windactive == 0))
			{
				this.player.PlayerAnimation.spriteStrip = this.player2Texture;
				Animation slashAnimation = new Animation();
				// swordslashes steps through a three-hit combo 0 to 1 to 2 and back to 0. Each hit
				// uses the next sword texture, and the third hit plays sword2Sound. Every hit
				// restarts both slash timers.
				if (this.swordslashes == 0)
				{
					this.sword1Sound.Play();
					slashAnimation.Initialize(this.swordTexture, this.player.Position, 49, 44, 2, 75, Color.White, 3f, false, 0, this.player.PlayerAnimation.Direction);
					this.Swordslash = slashAnimation;
					this.slashrecovery = 0;
					this.slashhitable = 0;
					this.swordslashes = 1;
					this.previousSlashTime = gameTime.TotalGameTime;
					this.previousSlashHitableTime = gameTime.TotalGameTime;
				}
				else if (this.swordslashes == 1)
				{
					this.sword1Sound.Play();
					slashAnimation.Initialize(this.sword2Texture, this.player.Position, 49, 44, 2, 75, Color.White, 3f, false, 0, this.player.PlayerAnimation.Direction);
					this.Swordslash = slashAnimation;
					this.slashrecovery = 0;
					this.slashhitable = 0;
					this.swordslashes = 2;
					this.previousSlashTime = gameTime.TotalGameTime;
					this.previousSlashHitableTime = gameTime.TotalGameTime;
				}
				else if (this.swordslashes == 2)
				{
					this.sword2Sound.Play();
					slashAnimation.Initialize(this.sword3Texture, this.player.Position, 49, 44, 2, 75, Color.White, 3f, false, 0, this.player.PlayerAnimation.Direction);
					this.Swordslash = slashAnimation;
					this.slashrecovery = 0;
					this.slashhitable = 0;
					this.swordslashes = 0;
					this.previousSlashTime = gameTime.TotalGameTime;
					this.previousSlashHitableTime = gameTime.TotalGameTime;
				}
			}
			// slashhitable switches to 1 once SlashHitableTime has passed since the last slash
			// began.
			if (gameTime.TotalGameTime - this.previousSlashHitableTime > this.SlashHitableTime)
			{
				this.slashhitable = 1;
			}
			// If SlashTime passes without another slash, the combo and recovery reset. For
			// example, a pause after hit 2 makes the next press start again at hit 1.
			if (gameTime.TotalGameTime - this.previousSlashTime > this.SlashTime)
			{
				this.swordslashes = 0;
				this.slashrecovery = 0;
			}
			// A fresh A or X press past the fireTime cooldown, with no arrow already drawing, runs
			// every active secondary weapon below. Each weapon checks its own flag.
			if ((this.currentKeyboardState.IsKeyDown(Keys.A) && this.previousKeyboardState.IsKeyUp(Keys.A) && gameTime.TotalGameTime - this.previousFireTime > this.fireTime && this.Arrowfiring == 0) || (this.currentGamePadState.Buttons.X == ButtonState.Pressed && this.previousGamePadState.Buttons.X == ButtonState.Released && gameTime.TotalGameTime - this.previousFireTime > this.fireTime && this.Arrowfiring == 0))
			{
				// The bow plays a draw animation first. The projectile itself is only spawned once
				// Arrowfire finishes.
				if (this.Arrowactive == 1)
				{
					this.previousFireTime = gameTime.TotalGameTime;
					this.BowSound.Play();
					Animation arrowAnimation = new Animation();
					this.player.PlayerAnimation.Update(gameTime);
					this.player.Update(gameTime);
					this.player.PlayerAnimation.spriteStrip = this.player2Texture;
					arrowAnimation.Initialize(this.playerarrowTexture, this.player.Position, 16, 16, 2, 100, Color.White, 3f, false, 0, this.player.PlayerAnimation.Direction);
					this.Arrowfire = arrowAnimation;
					this.Arrowfire.Update(gameTime);
					this.Arrowfiring = 1;
				}
				// Thunder places a full-size animation at a fixed point in Powerfield and sets
				// poweruptimer to 10.
				if (this.Thunderactive == 1)
				{
					this.thunderSound.Play();
					this.previousFireTime = gameTime.TotalGameTime;
					Animation thunderAnimation = new Animation();
					thunderAnimation.Initialize(this.ThunderstruckTexture, new Vector2(480f, 270f), 320, 180, 2, 100, Color.White, 3f, false, 0, 0);
					this.Powerfield = thunderAnimation;
					this.poweruptimer = 10;
				}
				// The spear forces the player to face direction 1. Its animation goes into
				// explosions so it is updated and drawn with them, and Spearusing blocks movement
				// until SpearusingTime has passed.
				if (this.Spearactive == 1)
				{
					this.previousSpearusingTime = gameTime.TotalGameTime;
					this.player.PlayerAnimation.spriteStrip = this.player2Texture;
					this.player.PlayerAnimation.Direction = 1;
					this.player.PlayerAnimation.Update(gameTime);
					Animation spearAnimation = new Animation();
					spearAnimation.Initialize(this.SpearTexture, this.player.PlayerAnimation.Position, 43, 43, 4, 100, Color.White, 3f, false, 0, 5);
					this.explosions.Add(spearAnimation);
					this.Spearposition = this.player.PlayerAnimation.Position;
					this.Spearusing = 1;
				}
			}
			// When the draw animation ends, the arrow launches from where the player is now, not
			// where the draw started, and the normal sprite strip is restored.
			if (this.Arrowfiring == 1)
			{
				this.Arrowfire.Update(gameTime);
				if (!this.Arrowfire.Active)
				{
					this.AddProjectile(this.player.Position);
					this.player.PlayerAnimation.spriteStrip = this.player1Texture;
					this.Arrowfiring = 0;
				}
			}
			if (this.Spearusing == 1 && gameTime.TotalGameTime - this.previousSpearusingTime > this.SpearusingTime)
			{
				this.player.PlayerAnimation.spriteStrip = this.player1Texture;
				this.Spearusing = 0;
			}
			// Enter or Start switches Gamemode to 4. The states are shifted and re-read first, so
			// any press test against these fields after the switch sees the same press in previous
			// and does not count it again.
			if ((this.currentKeyboardState.IsKeyDown(Keys.Enter) && this.previousKeyboardState.IsKeyUp(Keys.Enter)) || (this.currentGamePadState.Buttons.Start == ButtonState.Pressed && this.previousGamePadState.Buttons.Start == ButtonState.Released))
			{
				this.previousGamePadState = this.currentGamePadState;
				this.previousKeyboardState = this.currentKeyboardState;
				this.currentKeyboardState = Keyboard.GetState();
				this.currentGamePadState = GamePad.GetState(this.controllingPlayer);
				this.Gamemode = 4;
			}
		}
		/// <summary>
		/// Spawns enemies on a timer, fires cannonballs, keeps enemies inside the arena, and
		/// removes dead ones, dropping power-ups and updating the counter.
		/// </summary>
		private void UpdateEnemies(GameTime gameTime)
		{
			// One enemy per enemySpawnTime interval until spawntickets runs out. With 0 tickets
			// nothing more spawns.
			if (gameTime.TotalGameTime - this.previousSpawnTime > this.enemySpawnTime && this.spawntickets > 0)
			{
				this.previousSpawnTime = gameTime.TotalGameTime;
				this.AddEnemy();
				this.spawntickets--;
			}
			// cannonRoll stays 0 except on the frame the cannonball timer elapses. Then it is 1 to
			// 4, and only a 3 makes enemies fire, so a volley happens on one expiry in four on
			// average.
			int cannonRoll = 0;
			if (gameTime.TotalGameTime - this.previouscannonballTime > this.cannonballTime)
			{
				this.previouscannonballTime = gameTime.TotalGameTime;
				cannonRoll = this.random.Next(1, 5);
			}
			// The loop runs backwards so that RemoveAt(i) does not shift enemies that have not
			// been visited yet.
			for (int i = this.enemies.Count - 1; i >= 0; i--)
			{
				this.enemies[i].Update(gameTime, this.player.Position);
				// All matching enemies fire together on a roll of 3.
				if (this.enemies[i].enemyMoveSpeed == 1f && cannonRoll == 3)
				{
					Animation animation = new Animation();
					int direction = 0;
					// Horizontal offset decides the shot direction first. Y is checked only when X
					// is exactly equal, and if both are equal the direction stays 0.
					if (this.enemies[i].Position.X > this.player.Position.X)
					{
						direction = 2;
					}
					else if (this.enemies[i].Position.X < this.player.Position.X)
					{
						direction = 3;
					}
					else if (this.enemies[i].Position.Y > this.player.Position.Y)
					{
						direction = 0;
					}
					else if (this.enemies[i].Position.Y < this.player.Position.Y)
					{
						direction = 1;
					}
					animation.Initialize(this.cannonballTexture, Vector2.Zero, 16, 16, 0, 100, Color.White, 3f, true, 0, direction);
					Enemyprojectile enemyprojectile = new Enemyprojectile();
					enemyprojectile.Initialize(base.GraphicsDevice.Viewport, animation, this.enemies[i].Position);
					this.Enemyprojectiles.Add(enemyprojectile);
				}
				// Enemies spawn outside the arena and may walk in freely. Only after they first
				// reach the interior does InBox turn on, and from then on the clamps keep them
				// inside. Enemies with Bossmode 2 or more are never clamped.
				if (this.enemies[i].Bossmode < 2)
				{
					// Past level 17 the box is the same central area as the player's clamp for
					// levels 18 to 22.
					if (this.Level > 17)
					{
						if (this.enemies[i].InBox)
						{
							if (this.enemies[i].Position.X < 260f)
							{
								this.enemies[i].Position.X = 260f;
							}
							if (this.enemies[i].Position.X > 710f)
							{
								this.enemies[i].Position.X = 710f;
							}
							if (this.enemies[i].Position.Y < 99f)
							{
								this.enemies[i].Position.Y = 99f;
							}
							if (this.enemies[i].Position.Y > 408f)
							{
								this.enemies[i].Position.Y = 408f;
							}
						}
						else if (this.enemies[i].Position.X > 260f && this.enemies[i].Position.X < 710f && this.enemies[i].Position.Y > 99f && this.enemies[i].Position.Y < 408f)
						{
							this.enemies[i].InBox = true;
						}
					}
					else if (this.enemies[i].InBox)
					{
						if (this.enemies[i].Position.X < 60f)
						{
							this.enemies[i].Position.X = 60f;
						}
						if (this.enemies[i].Position.X > 900f)
						{
							this.enemies[i].Position.X = 900f;
						}
						if (this.enemies[i].Position.Y < 60f)
						{
							this.enemies[i].Position.Y = 60f;
						}
						if (this.enemies[i].Position.Y > 480f)
						{
							this.enemies[i].Position.Y = 480f;
						}
						// On level 12 the lower bound is raised to 316, the same Y limit used for
						// the player there.
						if (this.enemies[i].Position.Y < 316f && this.Level == 12)
						{
							this.enemies[i].Position.Y = 316f;
						}
					}
					else if (this.enemies[i].Position.X > 60f && this.enemies[i].Position.X < 900f && this.enemies[i].Position.Y > 60f && this.enemies[i].Position.Y < 480f)
					{
						this.enemies[i].InBox = true;
					}
				}
				// The boss at index 0 stays until UpdateBoss has ended its fight: a blow that takes it
				// from 30 or more to 0 or less leaves it at 1, a defeat like any other below 30.
				if (i == 0 && this.Boss > 0 && this.enemies[i].Bossmode > 0 && this.enemies[i].Health <= 0)
				{
					this.enemies[i].Health = 1;
					this.enemies[i].Active = true;
				}
				// Inactive enemies are removed. Only those with Health 0 or below explode and may
				// drop a power-up; others vanish quietly, but every removal still lowers Einer and
				// calls UpdateCounter.
				if (!this.enemies[i].Active)
				{
					if (this.enemies[i].Health <= 0)
					{
						this.explode1Sound.Play();
						this.AddExplosion(this.enemies[i].Position);
						// A drop is rolled only when no orb is on the field and no item is in use.
						if (this.Poweruporb == 0 && this.Itemuse == 0)
						{
							// Next(1, 15) gives 1 to 14 and is redrawn while it equals
							// LastPowerup. LastPowerup is updated only for rolls below 10, so
							// rolls 10 to 14 drop nothing and leave it unchanged. Roll 3 has no
							// branch either, so it drops nothing, yet it does become LastPowerup.
							int powerupRoll = this.random.Next(1, 15);
							while (powerupRoll == this.LastPowerup)
							{
								powerupRoll = this.random.Next(1, 15);
							}
							if (powerupRoll < 10)
							{
								this.LastPowerup = powerupRoll;
							}
							// Each roll selects a two-frame slice of the Powerup strip, a
							// Direction value and an orb id, and puts the orb where the enemy
							// died. Orb ids 1 and 2 sit below the Poweruporb < 4 limit checked in
							// UpdatePlayer.
							if (powerupRoll == 1)
							{
								this.Powerup.frameStart = 0;
								this.Powerup.frameEnd = 2;
								this.Powerup.Direction = 4;
								this.Poweruporb = 1;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							if (powerupRoll == 2)
							{
								this.Powerup.frameStart = 2;
								this.Powerup.frameEnd = 4;
								this.Powerup.Direction = 5;
								this.Poweruporb = 2;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							if (powerupRoll == 4)
							{
								this.Powerup.frameStart = 4;
								this.Powerup.frameEnd = 6;
								this.Powerup.Direction = 6;
								this.Poweruporb = 4;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							if (powerupRoll == 5)
							{
								this.Powerup.frameStart = 6;
								this.Powerup.frameEnd = 8;
								this.Powerup.Direction = 7;
								this.Poweruporb = 5;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							if (powerupRoll == 6)
							{
								this.Powerup.frameStart = 8;
								this.Powerup.frameEnd = 10;
								this.Powerup.Direction = 8;
								this.Poweruporb = 6;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							if (powerupRoll == 7)
							{
								this.Powerup.frameStart = 10;
								this.Powerup.frameEnd = 12;
								this.Powerup.Direction = 9;
								this.Poweruporb = 7;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							// Roll 8 only drops past level 5, and roll 9 only past level 2. On
							// earlier levels these rolls drop nothing but still set LastPowerup.
							if (powerupRoll == 8 && this.Level > 5)
							{
								this.Powerup.frameStart = 12;
								this.Powerup.frameEnd = 14;
								this.Powerup.Direction = 10;
								this.Poweruporb = 8;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							if (powerupRoll == 9 && this.Level > 2)
							{
								this.Powerup.frameStart = 14;
								this.Powerup.frameEnd = 16;
								this.Powerup.Direction = 11;
								this.Poweruporb = 9;
								this.Powerup.Position = this.enemies[i].Position;
								this.previousPowerupTime = gameTime.TotalGameTime;
							}
							// This restarts the power-up timer even when the roll produced no orb.
							this.previousPowerupTime = gameTime.TotalGameTime;
						}
					}
					this.Einer--;
					this.UpdateCounter(gameTime);
					this.enemies.RemoveAt(i);
				}
			}
		}
	}
}
