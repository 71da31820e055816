/*
 * Resolves each frame's interactions for the game. It advances the projectile and explosion lists
 * and drops entries that are no longer active. It tests rectangles between the player, enemies,
 * both projectile lists, the pickup orb, the sword slash hitbox and the active item effects. All
 * shared state lives in fields of the partial Game1 class: integer flags such as Itemuse,
 * Windactive, Dragonactive and Kingactive, the four lists, and the player's Health and
 * invincibilitycounter. UpdateCollision reads Hitbox, which UpdateSwordSlash rebuilds from the
 * player's facing, so slash and reflection tests use whatever box the last UpdateSwordSlash call
 * left. Collisions only mark projectiles inactive; the Update list methods remove them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace raadx
{
    public partial class Game1 : Game
    {
        //================================================================================================== Updates with determined states, including some updates for focused elements
        private void UpdateProjectiles(GameTime gameTime)
        {
            // The loop walks backwards so that RemoveAt(i) shifts only entries already visited,
            // and no projectile is skipped.
            for (int i = projectiles.Count - 1; i >= 0; i--)
            {
                // The projectile moves before the range test, so the bounds below apply to its new
                // position.
                projectiles[i].Update(gameTime);

                // Dragonfire projectiles are tied to a box around the player's current position,
                // not to where they were fired. Moving the player therefore moves the box too.
                if (projectiles[i].Dragonfire == 1) // Make range respective
                {
                    // The test uses the projectile's outer edge, with integer half-widths. For
                    // example, with the player at X 100 and a frame width of 20, a projectile
                    // centred at 441 has its right edge at 451. That is past 450, so it is
                    // deactivated.
                    if (projectiles[i].Position.X + projectiles[i].ProjectileAnimation.FrameWidth / 2 > player.Position.X + 350)
                    {
                        projectiles[i].Active = false;
                    }
                    if (projectiles[i].Position.X - projectiles[i].ProjectileAnimation.FrameWidth / 2 < player.Position.X - 350)
                    {
                        projectiles[i].Active = false;
                    }
                    // The vertical bound checks only the projectile's lower edge against 200 px
                    // below the player's centre.
                    if (projectiles[i].Position.Y + projectiles[i].ProjectileAnimation.FrameHeight / 2 > player.Position.Y + 200)
                    {
                        projectiles[i].Active = false;
                    }
                }

                // Active is read after Update and after the range checks. A projectile switched
                // off by its own Update, by these bounds or by UpdateCollision is removed here.
                if (!projectiles[i].Active)
                {
                    projectiles.RemoveAt(i);
                }
            }
        }
        private void UpdateEnemyprojectiles(GameTime gameTime)
        {
            // This uses the same backward walk as UpdateProjectiles, with no range limit. Enemy
            // projectiles leave the list only when their own Update or UpdateCollision clears
            // Active.
            for (int i = Enemyprojectiles.Count - 1; i >= 0; i--)
            {
                Enemyprojectiles[i].Update(gameTime);

                if (!Enemyprojectiles[i].Active)
                {
                    Enemyprojectiles.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Runs every interaction test in a fixed order: player against enemies, enemy separation,
        /// pickups, player shots against enemies, enemy shots against the player and the slash,
        /// slash against enemies, and item effects against enemies. Each stage sees the health,
        /// position and Hit changes made by the stages before it.
        /// </summary>
        private void UpdateCollision(GameTime gameTime)
        {
            // The contact box is centred on the player and drawn at three times the sprite size.
            // For example, Position.X 200 and Width 16 give a left edge of 176 and a width of 48.
            Rectangle playerRectangle = new Rectangle((int)player.Position.X - (player.Width * 3) / 2,
                                                       (int)player.Position.Y - (player.Height * 3) / 2, (player.Width * 3), (player.Height * 3));

            Rectangle enemyRectangle;

            // Check whether the player bumps into enemies.
            for (int i = 0; i < enemies.Count; i++)
            {
                // The enemy box is rebuilt for each enemy with the same centred, triple-size rule
                // as the player box.
                enemyRectangle = new Rectangle((int)enemies[i].Position.X - (enemies[i].Width * 3) / 2,
                                               (int)enemies[i].Position.Y - (enemies[i].Height * 3) / 2, (enemies[i].Width * 3), (enemies[i].Height * 3));
                if (playerRectangle.Intersects(enemyRectangle))
                {

                    // With wind active, ordinary enemies (Bossmode 0) lose 8 health on every frame
                    // of overlap. The player gets no push-back, no contact count and no damage.
                    // Bosses fall through to the normal branch.
                    if (Windactive == 1 && enemies[i].Bossmode == 0)
                    {
                        // Obliterate normal enemies while using the wind.
                        enemies[i].Health -= 8;
                        // The explosion is added to the shared explosions list, which
                        // UpdateExplosions advances and clears.
                        Animation explosion = new Animation();
                        explosion.Initialize(explosionTexture, enemies[i].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                        explosions.Add(explosion);
                    }
                    else 
                    {
                        if (!Swordslash.Active)
                        {
                            // Contact only builds up while no slash is active. Damage lands once
                            // the count reaches 3 or more. The count goes back to 0 only when that
                            // damage is applied.
                            enemies[i].attack += 1; // This port was added in order to give time for the player to bump into the enemy and still save themselves from being hurt
                        }
                        // Push-back moves the player half of playerMoveSpeed away from the enemy
                        // on each axis separately. At speed 6 that is 3 px on X and 3 px on Y when
                        // the enemy is diagonal. An equal coordinate gives no move on that axis,
                        // and no push happens at all while Arrowfiring is nonzero.
                        if (player.Position.X > enemies[i].Position.X && Arrowfiring == 0)
                        {
                            player.Position.X += playerMoveSpeed / 2;

                            // The animation position is shifted by the same amount so the sprite
                            // stays on player.Position. The animation is then advanced again for
                            // each axis that moved.
                            player.PlayerAnimation.Position.X += playerMoveSpeed / 2;
                            player.PlayerAnimation.Update(gameTime);
                        }
                        if (player.Position.X < enemies[i].Position.X && Arrowfiring == 0)
                        {
                            player.Position.X -= playerMoveSpeed / 2;

                            player.PlayerAnimation.Position.X -= playerMoveSpeed / 2;
                            player.PlayerAnimation.Update(gameTime);
                        }
                        if (player.Position.Y > enemies[i].Position.Y && Arrowfiring == 0)
                        {
                            player.Position.Y += playerMoveSpeed / 2;

                            player.PlayerAnimation.Position.Y += playerMoveSpeed / 2;
                            player.PlayerAnimation.Update(gameTime);
                        }
                        if (player.Position.Y < enemies[i].Position.Y && Arrowfiring == 0)
                        {
                            player.Position.Y -= playerMoveSpeed / 2;

                            player.PlayerAnimation.Position.Y -= playerMoveSpeed / 2;
                            player.PlayerAnimation.Update(gameTime);
                        }

                        // Damage needs both a contact count of at least 3 and a zero
                        // invincibilitycounter. Setting the counter to 30 blocks both this path
                        // and enemy projectile damage while it stays nonzero.
                        if (enemies[i].attack >= 3 && player.invincibilitycounter == 0)
                        {
                            player.Health -= enemies[i].Damage;
                            player.invincibilitycounter = 30;

                            // Damage has just occured to the player, explode at player
                            Animation playerexplosion = new Animation();
                            playerexplosion.Initialize(explosionTexture, player.Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(playerexplosion);

                            if (enemies[i].Bossmode < 2) // Boss modes 2 and above are not hurt by the recoil
                            {
                                enemies[i].Health -= 1; // Recoil
                                Animation recoilexplosion = new Animation();
                                recoilexplosion.Initialize(explosionTexture, enemies[i].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                                explosions.Add(recoilexplosion);

                            }

                            // Death here and in the projectile path run the same steps. They hide
                            // the arrow, make the player invincible, reset the cutscene timeline
                            // and screen cover, play the explosion, switch Gamemode to 3 and
                            // record the time the cutscene starts.
                            if (player.Health <= 0)
                            {
                                Arrowfire.Position = new Vector2(-400, -400); // Get rid of arrow
                                player.invincibility = 1;
                                Cutscenetimeline = 0;
                                Screenfill = 1;
                                Screentransition = 0;

                                screencoverX = 0;
                                screencover = blackscreen;
                                explode1Sound.Play();
                                AddExplosion(player.Position);
                                Gamemode = 3;
                                previouscutsceneTime = gameTime.TotalGameTime;
                            }
                            // Reset only after a hit is applied. While invincibility frames run,
                            // the count keeps rising past 3, and the next contact after them hits.
                            enemies[i].attack = 0;
                        }
                        // Every non-wind contact sets Hit to 1 on enemies below Bossmode 2. The
                        // projectile, slash and item tests all require Hit to be 0 or 12, so plain
                        // contact also blocks those tests until Hit is changed elsewhere.
                        if (enemies[i].Bossmode < 2)
                        {
                            enemies[i].Hit = 1;
                        }
                    }
                }
            }

            // Separation checks every ordered pair of enemies. Both (i, j) and (j, i) are visited,
            // so two overlapping enemies each step 1 px apart per axis, per frame.
            for (int i = 0; i < enemies.Count; i++)
            {
                for (int j = 0; j < enemies.Count; j++)
                {
                    if (i != j)
                    {
                        // The playerRectangle variable is reused here for enemy i. These boxes are
                        // anchored at the enemy's position as the top-left corner and are twice
                        // the sprite size, unlike the centred contact boxes above.
                        playerRectangle = new Rectangle((int)enemies[i].Position.X,
                                                   (int)enemies[i].Position.Y, enemies[i].Width * 2, enemies[i].Height * 2);
                        enemyRectangle = new Rectangle((int)enemies[j].Position.X,
                                                   (int)enemies[j].Position.Y, enemies[j].Width * 2, enemies[j].Height * 2);
                        if (playerRectangle.Intersects(enemyRectangle))
                        {
                            // Only enemy j moves on this visit. For example, if i is at X 100 and
                            // j is at X 110, j goes to 111. On the reverse visit, i goes to 99.
                            if (enemies[j].Position.X > enemies[i].Position.X)
                            {
                                enemies[j].Position.X += 1;
                            }

                            if (enemies[j].Position.X < enemies[i].Position.X)
                            {
                                enemies[j].Position.X -= 1;
                            }

                            if (enemies[j].Position.Y > enemies[i].Position.Y)
                            {
                                enemies[j].Position.Y += 1;
                            }

                            if (enemies[j].Position.Y < enemies[i].Position.Y)
                            {
                                enemies[j].Position.Y -= 1;
                            }
                        }
                    }
                }
            }

            //Check for collected powerups//
            if (Itemuse == 0) // 0 itemuse for no item. No player able to pick up items again.
            {
                // The pickup box uses the player's position as its top-left corner and is 2 widths
                // by 3 heights. It differs from the centred contact box, so pickups trigger at a
                // different offset.
                Rectangle playerHitBox = new Rectangle((int)player.Position.X,
                                                 (int)player.Position.Y,
                                                 player.Width * 2,
                                                 player.Height * 3);

                // The orb box is also anchored at its top-left corner, at three times the
                // animation frame size.
                Rectangle powerRectangle = new Rectangle((int)Powerup.Position.X,
                                        (int)Powerup.Position.Y,
                                        (Powerup.FrameWidth) * 3,
                                        (Powerup.FrameHeight) * 3);
                // On overlap, the branch is chosen by Poweruporb. Each branch parks the orb at
                // (-400, -400) and calls Update so its drawn position follows, which takes it out
                // of reach of the player box.
                if (playerHitBox.Intersects(powerRectangle))
                {
                    // The dragon sets Itemuse to 1, which closes the pickup check for later
                    // frames. It also makes the player invincible, slows movement to 2 and starts
                    // poweruptimer at 200.
                    if (Poweruporb == 1) // This is the Dragon FyRe Powerup
                    {
                        SbuttonTexture = hudfireTexture;
                        transformSound.Play();
                        Animation transformcloud = new Animation();
                        transformcloud.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                        explosions.Add(transformcloud);
                        Itemuse = 1;
                        Dragonactive = 1;
                        player.invincibility = 1;
                        playerMoveSpeed = 2f;
                        Powerup.Position = new Vector2(-400, -400);
                        Powerup.Update(gameTime);
                        poweruptimer = 200;
                    }
                    // The King sword follows the same steps as the dragon, but at speed 3. It also
                    // turns on the King hitbox override in UpdateSwordSlash and doubles slash
                    // damage.
                    if (Poweruporb == 2) // King Sword Powerup
                    {
                        SbuttonTexture = hudkingswordTexture;
                        transformSound.Play();
                        Animation transformcloud = new Animation();
                        transformcloud.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                        explosions.Add(transformcloud);
                        Itemuse = 1;
                        Kingactive = 1;
                        player.invincibility = 1;
                        playerMoveSpeed = 3f;
                        Powerup.Position = new Vector2(-400, -400);
                        Powerup.Update(gameTime);
                        poweruptimer = 200;
                    }
                    // The bow changes the A-button texture and sets Arrowactive. It starts a
                    // 400-step timer and shows a spark at a fixed screen position with an obtained
                    // notice, but leaves invincibility and move speed unchanged.
                    if (Poweruporb == 4) // Acquiring Bow Item
                    {
                        ButtonSpark = new Animation();
                        ButtonSpark.Initialize(sparkTexture, new Vector2(254, 77), 27, 27, 2, 100, Color.White, 3f, false, 0, 5);
                        Animation obtainnotice = new Animation();
                        obtainnotice.Initialize(obtainedmessage, new Vector2(480, 450), 125, 20, 2, 800, Color.White, 3f, false, 0, 0);
                        explosions.Add(obtainnotice);
                        AbuttonTexture = hudbowTexture;
                        Itemuse = 1;
                        Arrowactive = 1;
                        Powerup.Position = new Vector2(-400, -400);
                        Powerup.Update(gameTime);
                        poweruptimer = 400;
                    }
                    if (Poweruporb == 5) // Powerup Lightning
                    {
                        // A fresh Powerfield is created off-screen with a 1x1 frame. The
                        // item-effect stage builds its damage box from it while Thunderactive is
                        // 1.
                        Powerfield = new Animation();
                        Powerfield.Initialize(spaceTexture, new Vector2(-400, -400), 1, 1, 2, 200, Color.White, 3f, true, 0, 4);
                        ButtonSpark = new Animation();
                        ButtonSpark.Initialize(sparkTexture, new Vector2(254, 77), 27, 27, 2, 100, Color.White, 3f, false, 0, 5);
                        Animation obtainnotice = new Animation();
                        obtainnotice.Initialize(obtainedmessage, new Vector2(480, 450), 125, 20, 2, 800, Color.White, 3f, false, 0, 0);
                        explosions.Add(obtainnotice);
                        AbuttonTexture = hudboltTexture; // Texture
                        Itemuse = 1;
                        Thunderactive = 1;
                        Powerup.Position = new Vector2(-400, -400); // Delete obtained item.
                        Powerup.Update(gameTime);
                        poweruptimer = 400;
                    }
                    // Healing is the only pickup that leaves Itemuse at 0, so further orbs can
                    // still be collected. It also resets Poweruporb to 0.
                    if (Poweruporb == 6) // Healing
                    {
                        Animation healing = new Animation();
                        healing.Initialize(HealingTexture, player.PlayerAnimation.Position, 19, 20, 4, 100, Color.White, 3f, false, 0, 5);
                        explosions.Add(healing);
                        healSound.Play();
                        player.Health += 15;
                        // Health is capped at 38. For example, 30 + 15 = 45, which is stored as
                        // 38.
                        if (player.Health > 38)
                        {
                            player.Health = 38;
                        }
                        
                        Powerup.Position = new Vector2(-400, -400);
                        Powerup.Update(gameTime);
                        Poweruporb = 0;
                    }
                    if (Poweruporb == 7) // Game Over
                    {
                        // This orb reuses Powerfield with a different texture at (480, -100). Its
                        // Gameoverstyle flag makes the item-effect stage use Powerfield's box for
                        // damage, the same as lightning.
                        Powerfield = new Animation();
                        Powerfield.Initialize(GameoverstyleTexture, new Vector2(480, -100), 320, 17, 2, 100, Color.White, 3f, true, 0, 5);
                        Itemuse = 1;
                        Gameoverstyle = 1;
                        poweruptimer = 150;
                        Powerup.Position = new Vector2(-400, -400);
                        Powerup.Update(gameTime);
                    }
                    // Wind: the orb is cleared here. Speed becomes 6, and the player animation is
                    // replaced with the facing-right wind sprite, direction 5.
                    if (Poweruporb == 8) // Wind
                    {
                        SbuttonTexture = spaceTexture;
                        transformSound.Play();
                        Animation transformcloud = new Animation();
                        transformcloud.Initialize(SmokecloudTexture, player.PlayerAnimation.Position, 125, 87, 3, 50, Color.White, 3f, false, 0, 4);
                        explosions.Add(transformcloud);
                        Itemuse = 1;
                        Windactive = 1;
                        Poweruporb = 0;
                        // Windspeed starts from 0 each time the wind is picked up.
                        Windspeed = 0;
                        playerMoveSpeed = 6f;
                        Animation Playerhandle = new Animation();
                        Playerhandle.Initialize(WindTheKnightRightTexture, player.PlayerAnimation.Position, 20, 31, 6, 50, Color.White, 3f, true, 0, 5);
                        // The player's whole animation object is replaced, so frame size, frame
                        // count and looping now come from the wind sprite. UpdateSwordSlash skips
                        // restoring player1Texture while Windactive is 1.
                        player.PlayerAnimation = Playerhandle;
                        player.PlayerAnimation.spriteStrip = WindTheKnightRightTexture;
                        Powerup.Position = new Vector2(-400, -400);
                        Powerup.Update(gameTime);
                        poweruptimer = 400;
                    }
                    // Orb 9 follows the same steps as the bow, with the spear texture and the
                    // Spearactive flag.
                    if (Poweruporb == 9)
                    {
                        ButtonSpark = new Animation();
                        ButtonSpark.Initialize(sparkTexture, new Vector2(254, 77), 27, 27, 2, 100, Color.White, 3f, false, 0, 5);
                        Animation obtainnotice = new Animation();
                        obtainnotice.Initialize(obtainedmessage, new Vector2(480, 450), 125, 20, 2, 800, Color.White, 3f, false, 0, 0);
                        explosions.Add(obtainnotice);
                        AbuttonTexture = hudspearTexture;
                        Itemuse = 1;
                        Spearactive = 1;
                        Powerup.Position = new Vector2(-400, -400);
                        Powerup.Update(gameTime);
                        poweruptimer = 400;
                    }
                }
            }


            // Check projectiles being fired by player for hitting enemies
            for (int i = 0; i < projectiles.Count; i++)
            {
                // Every projectile is tested against every enemy. The projectile box starts half a
                // sprite up and left of its position but spans three sprites, so it extends mostly
                // right and down.
                for (int j = 0; j < enemies.Count; j++)
                {
                        playerRectangle = new Rectangle((int)projectiles[i].Position.X - projectiles[i].Width / 2,
                                               (int)projectiles[i].Position.Y - projectiles[i].Height / 2, projectiles[i].Width * 3, projectiles[i].Height * 3);
                        enemyRectangle = new Rectangle((int)enemies[j].Position.X - enemies[j].Width / 2,
                                               (int)enemies[j].Position.Y - enemies[j].Height / 2, enemies[j].Width * 2, enemies[j].Height * 2);

                        if (projectiles[i].projectileMoveSpeed == 7) // Reflected projectiles use a shorter enemy rectangle.
                        {
                            enemyRectangle = new Rectangle((int)enemies[j].Position.X - enemies[j].Width / 2,
                                               (int)enemies[j].Position.Y - enemies[j].Height / 2, enemies[j].Width * 2, enemies[j].Height);
                        }

                        // Because && binds tighter than ||, this reads as: overlap, Hit equal to 0
                        // or 12, and Bossmode below 4. Any other Hit value makes the enemy ignore
                        // the shot for this frame.
                        if (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 && enemies[j].Bossmode < 4 || playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode < 4)
                        {
                            enemies[j].Health -= projectiles[i].Damage;
                            // The Hit flag is raised only for enemies whose InBox is true. Health
                            // is reduced either way.
                            if (enemies[j].InBox == true)
                            {
                                enemies[j].Hit = 1;
                            }                            
                            // The inner loop does not check Active. Within this call, the same
                            // projectile can still damage later enemies it overlaps before it is
                            // removed.
                            projectiles[i].Active = false;
                            if (projectiles[i].projectileMoveSpeed == 7)
                            {
                                bossexplodeSound.Play();
                                Animation enemyexplosion = new Animation();
                                enemyexplosion.Initialize(bigexplosionTexture, new Vector2(enemies[j].Position.X, enemies[j].Position.Y), 32, 32, 11, 20, Color.White, 3f, false, 0, 5);
                                explosions.Add(enemyexplosion);
                            }    else
                            {
                                // The fire effect is chosen by comparing the projectile's sprite
                                // strip with fireTexture. Any other strip gets the plain
                                // explosion.
                                if (projectiles[i].ProjectileAnimation.spriteStrip == fireTexture)
                                {
                                    // Fire Damage to enemy
                                    Animation enemyexplosion = new Animation();
                                    enemyexplosion.Initialize(fireTexture, enemies[j].Position, 16, 16, 0, 65, Color.White, 3f, false, 0, 4);
                                    explosions.Add(enemyexplosion);
                                }
                                else 
                                {
                                    // Arrow Damage to enemy
                                    Animation enemyexplosion = new Animation();
                                    enemyexplosion.Initialize(explosionTexture, enemies[j].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                                    explosions.Add(enemyexplosion);
                                }
                            }
                        }

                        // Boss mode 4 is only hurt by reflected projectiles.
                        if (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 && enemies[j].Bossmode == 4 || playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode == 4)
                        {
                            // Against Bossmode 4, only projectiles with speed 7 do damage. Other
                            // projectiles overlap it without effect and stay active.
                            if (projectiles[i].projectileMoveSpeed == 7)
                            {
                                enemies[j].Health -= projectiles[i].Damage;
                                if (enemies[j].InBox == true)
                                {
                                    enemies[j].Hit = 1;
                                }
                                projectiles[i].Active = false;
                                bossexplodeSound.Play();
                                Animation enemyexplosion = new Animation();
                                enemyexplosion.Initialize(bigexplosionTexture, new Vector2(enemies[j].Position.X, enemies[j].Position.Y), 32, 32, 11, 20, Color.White, 3f, false, 0, 5);
                                explosions.Add(enemyexplosion);
                            }
                        }
                    
                }
            }

            // Oppose Dragon Fire, and Sword to Enemy projectiles
            // ==================================================
            for (int i = 0; i < Enemyprojectiles.Count; i++)
            {
                // The player box for enemy shots uses the player's position as its top-left
                // corner, 2 widths by 3 heights. The shot box is anchored the same way at double
                // size.
                playerRectangle = new Rectangle((int)player.Position.X, 
                                                (int)player.Position.Y, player.Width * 2, player.Height * 3);
                enemyRectangle = new Rectangle((int)Enemyprojectiles[i].Position.X, 
                                                (int)Enemyprojectiles[i].Position.Y, Enemyprojectiles[i].Width * 2, Enemyprojectiles[i].Height * 2);

                if (playerRectangle.Intersects(enemyRectangle))
                {
                    // Wind removes any touching enemy projectile, whatever the invincibility
                    // state.
                    if (Windactive == 1)
                    {
                        // Kill projectile
                        Enemyprojectiles[i].Active = false; // Erase Like the wind, and without harming the player.
                    }
                    else if (Dragonactive == 0 && Kingactive == 0 && player.invincibilitycounter == 0)
                    {
                        // This runs only when neither the dragon nor the King sword is active and
                        // the counter is zero. Otherwise the shot stays active and can hit again
                        // once those conditions change.
                        player.Health -= Enemyprojectiles[i].Damage;
                        player.invincibilitycounter = 30;

                        // Damage has just occured to the player, explode at player
                        Animation playerexplosion = new Animation();
                        playerexplosion.Initialize(explosionTexture, player.Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                        explosions.Add(playerexplosion);
                        Enemyprojectiles[i].Active = false;

                        if (player.Health <= 0)
                        {
                            Arrowfire.Position = new Vector2(-400, -400); // Get rid of arrow.
                            player.invincibility = 1;
                            Cutscenetimeline = 0;
                            Screenfill = 1;
                            Screentransition = 0;

                            screencoverX = 0;
                            screencover = blackscreen;
                            explode1Sound.Play();
                            AddExplosion(player.Position);
                            Gamemode = 3;
                            previouscutsceneTime = gameTime.TotalGameTime;
                        }
                    }
                }
                // Kill off enemy projectiles that are zapped by the sword or dragon.
                if (Swordslash.Active == true && Enemyprojectiles[i].projectileMoveSpeed == 5) // Sword slashes reflect projectiles back.
                {
                    // The sword test swaps in Hitbox from UpdateSwordSlash but keeps the enemy
                    // projectile box computed above. Only projectiles with speed 5 can be
                    // reflected.
                    playerRectangle = Hitbox;

                    if (playerRectangle.Intersects(enemyRectangle))
                    {
                        AddExplosion(Enemyprojectiles[i].Position);
                        Animation Fireeyes = new Animation();
                        // The reflected shot takes the player's current facing as its animation
                        // direction. Its position comes from the Initialize call below, not from
                        // this Vector2.Zero.
                        Fireeyes.Initialize(eyeballTexture, Vector2.Zero, 21, 20, 0, 100, Color.White, 3f, true, 0, player.PlayerAnimation.Direction);
                        Projectile Reflectprojectile = new Projectile();
                        Reflectprojectile.Initialize(GraphicsDevice.Viewport, Fireeyes, Enemyprojectiles[i].Position, 0, 0);
                        // The projectile loop has already run in this call, so the new shot is
                        // first tested against enemies on a later call.
                        projectiles.Add(Reflectprojectile);
                        // Reverse Projectiles//
                        Reflectprojectile.projectileMoveSpeed = 7; // Change now to 7 for reflection
                        // Speed 7 marks the shot as reflected. That value selects the shorter
                        // enemy box, the big explosion and the only damage that Bossmode 4 takes
                        // in the projectile loop.
                        Reflectprojectile.Damage = 12;
                        Enemyprojectiles[i].Active = false;
                    }
                }
            }
           
            // Key slash and Bump effect.
            // ==========================================================================================================
            if (Swordslash.Active == true & slashhitable == 1)
            {
                // Slash damage requires the slash to be active and slashhitable to be 1. Both
                // sides of the single & are evaluated.
                for (int j = 0; j < enemies.Count; j++)
                {
                    // Hitbox is reassigned for each enemy because playerRectangle may have been
                    // reused by earlier stages.
                    playerRectangle = Hitbox; // Update player hitbox for every slash
                    // Width * 2 / 2 equals Width, so this box is centred on the enemy at double
                    // size.
                    enemyRectangle = new Rectangle((int)enemies[j].Position.X - enemies[j].Width * 2 / 2,
                                               (int)enemies[j].Position.Y - enemies[j].Height * 2 / 2, enemies[j].Width * 2, enemies[j].Height * 2);

                    if (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 &&  enemies[j].Bossmode < 4 || playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode < 4)
                    {
                        // A slash removes 3 health, or 6 while the King sword is active.
                        enemies[j].Health -= 3;
                        if (Kingactive == 1)
                        {
                            enemies[j].Health -= 3; // 2x damage with sword
                        }
                        if (enemies[j].InBox == true)
                        {
                            // Slashes set Hit to 4 rather than 1, but only for enemies with InBox
                            // true.
                            enemies[j].Hit = 4;
                        }
                        
                        // Knockback applies only when swordslashes is 0 and Bossmode is below 2.
                        // It pushes 6.7 px away from the player on each axis, so an enemy up and
                        // to the left moves 6.7 px on both X and Y.
                        if (swordslashes == 0 && enemies[j].Bossmode < 2)
                        {                           
                            if (enemies[j].Position.Y > player.Position.Y)
                            {
                                enemies[j].Position.Y += 6.7f;
                            }
                            if (enemies[j].Position.Y < player.Position.Y)
                            {
                                enemies[j].Position.Y -= 6.7f;
                            }
                            if (enemies[j].Position.X > player.Position.X)
                            {
                                enemies[j].Position.X += 6.7f;
                            }
                            if (enemies[j].Position.X < player.Position.X)
                            {
                                enemies[j].Position.X -= 6.7f;
                            }
                        }

                        int randomSoundEffect = 0;
                        // Next(1, 5) returns 1 to 4, so exactly one of the four sound and
                        // explosion pairs plays for each enemy hit.
                        randomSoundEffect = random.Next(1, 5);
                        if (randomSoundEffect == 1)
                        {
                            hurt1Sound.Play();
                            Animation enemyexplosion = new Animation();
                            enemyexplosion.Initialize(explosionTexture, enemies[j].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(enemyexplosion);
                        }
                        if (randomSoundEffect == 2)
                        {
                            hurt2Sound.Play();
                            Animation enemyexplosion = new Animation();
                            enemyexplosion.Initialize(explosion2Texture, enemies[j].Position, 16, 16, 3, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(enemyexplosion);
                        }
                        if (randomSoundEffect == 3)
                        {
                            hurt3Sound.Play();
                            Animation enemyexplosion = new Animation();
                            enemyexplosion.Initialize(explosion3Texture, enemies[j].Position, 17, 17, 3, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(enemyexplosion);
                        }
                        if (randomSoundEffect == 4)
                        {
                            hurt4Sound.Play();
                            Animation enemyexplosion = new Animation();
                            enemyexplosion.Initialize(explosion4Texture, enemies[j].Position, 25, 25, 3, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(enemyexplosion);
                        }

                    }
                }
            }
            
            // Dragon Fire/Thundering & King Sword Damage to enemies.
            // ---------------------------------------------------------------
            if (Itemuse > 0 && (Dragonactive == 1 || Kingactive == 1 || Thunderactive == 1 || Gameoverstyle == 1 || Spearusing == 1))
            {
                // Item effects damage every enemy whose box meets the current effect box. The
                // outer test guarantees at least one flag below is set, so playerRectangle is
                // always rebuilt here.
                for (int j = 0; j < enemies.Count; j++)
                {
                    // The ifs are not exclusive: each later match overwrites the box. If both the
                    // dragon and the spear are active, only the 129x129 spear box is tested.
                    if (Dragonactive == 1)
                    {
                        playerRectangle = new Rectangle((int)Dragon.Position.X - Dragon.FrameWidth * 3 / 2,
                                                  (int)Dragon.Position.Y - Dragon.FrameHeight * 3 / 2, Dragon.FrameWidth * 3, Dragon.FrameHeight * 3); // The dragon and the King sword have separate hitboxes.
                    }
                    if (Kingactive == 1)
                    {
                        playerRectangle = new Rectangle((int)King.Position.X - King.FrameWidth * 3 / 2,
                                  (int)King.Position.Y - King.FrameHeight * 3 / 2, King.FrameWidth * 3, King.FrameHeight * 3);
                    }
                    if (Thunderactive == 1 || Gameoverstyle == 1)
                    {
                        // The box is centred on Powerfield at three times its frame size. While
                        // lightning's initial 1x1 frame is in use, that is a 3x3 box.
                        playerRectangle = new Rectangle((int)Powerfield.Position.X - Powerfield.FrameWidth * 3 / 2,
                                  (int)Powerfield.Position.Y - Powerfield.FrameHeight * 3 / 2, Powerfield.FrameWidth * 3, Powerfield.FrameHeight * 3);
                    }
                    if (Spearusing == 1)
                    {
                        playerRectangle = new Rectangle((int)Spearposition.X - 64, // Centered on the spear, with an area of 129x129
                                                        (int)Spearposition.Y - 64,
                                                       129, 129);
                    }
                    // The enemy box starts half a sprite up and left of its position and spans two
                    // sprites.
                    enemyRectangle = new Rectangle((int)enemies[j].Position.X - enemies[j].Width / 2,
                                               (int)enemies[j].Position.Y - enemies[j].Height / 2, enemies[j].Width * 2, enemies[j].Height * 2);


                        // Item effects reach Bossmode 0 to 2 but not 3 or 4, under the same Hit 0
                        // or 12 gate as the other attacks.
                        if (playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 0 && enemies[j].Bossmode < 3 || playerRectangle.Intersects(enemyRectangle) && enemies[j].Hit == 12 && enemies[j].Bossmode < 3)
                        {
                            hurt1Sound.Play();
                            // Each hit removes 30 health and sets Hit to 1, whatever InBox is. The
                            // Hit gate then holds off repeat hits until Hit returns to 0 or 12
                            // elsewhere.
                            enemies[j].Health -= 30;
                            enemies[j].Hit = 1;
                            // This knockback has no Bossmode check, so Bossmode 2 enemies are
                            // pushed here too.
                            if (swordslashes == 0)
                            {
                                if (enemies[j].Position.Y > player.Position.Y)
                                {
                                    enemies[j].Position.Y += 6.7f;
                                }
                                if (enemies[j].Position.Y < player.Position.Y)
                                {
                                    enemies[j].Position.Y -= 6.7f;
                                }
                                if (enemies[j].Position.X > player.Position.X)
                                {
                                    enemies[j].Position.X += 6.7f;
                                }
                                if (enemies[j].Position.X < player.Position.X)
                                {
                                    enemies[j].Position.X -= 6.7f;
                                }
                            }
                            Animation enemyexplosion = new Animation();
                            enemyexplosion.Initialize(explosionTexture, enemies[j].Position, 16, 16, 2, 65, Color.White, 3f, false, 0, 4);
                            explosions.Add(enemyexplosion);

                        }                    
                }
            }
              
        }

        private void UpdateExplosions(GameTime gameTime)
        {
            // The same backward walk as for projectiles, driven by each animation's own Active
            // flag.
            for (int i = explosions.Count - 1; i >= 0; i--)
            {
                explosions[i].Update(gameTime);

                if (!explosions[i].Active)
                {
                    explosions.RemoveAt(i);
                }
            }
        }
        
        /// <summary>
        /// Rebuilds Hitbox every call from the player's facing, whether or not a slash is running,
        /// so UpdateCollision always has a current box. It also moves and advances the slash
        /// animation and restores the normal sprites when the slash ends.
        /// </summary>
        private void UpdateSwordSlash(GameTime gameTime)
        {
            // Directions 0 and 1 give a 96x63 box centred on X, placed above or below the player.
            // With the player at (200, 300), direction 0 gives left 152, top 237, and direction 1
            // gives top 314.
            if (player.PlayerAnimation.Direction == 0)
            {
                Hitbox = new Rectangle((int)player.Position.X - 16 * 3,
                                                (int)player.Position.Y - 21 * 3, 16 * 6, 21 * 3);
            }
            if (player.PlayerAnimation.Direction == 1)
            {
                Hitbox = new Rectangle((int)player.Position.X - 16 * 3,
                                                (int)player.Position.Y + 14, 16 * 6, 21 * 3);
            }
            // Directions 2 and 3 give a 63x96 box to the player's left (from X - 90) or right
            // (from X + 24).
            if (player.PlayerAnimation.Direction == 2)
            {
                Hitbox = new Rectangle((int)player.Position.X - 30 * 3,
                                                (int)player.Position.Y - 16 * 3, 21 * 3, 16 * 6);
            }
            if (player.PlayerAnimation.Direction == 3)
            {
                Hitbox = new Rectangle((int)player.Position.X + 8 * 3,
                                               (int)player.Position.Y - 17 * 3, 21 * 3, 16 * 6);
            }
            // With the King sword active, King's own facing overrides the box for directions 2 and
            // 3 only. The box becomes 132x186, and 46 * 3 / 2 evaluates to 69, so its top is at Y
            // - 69.
            if (Kingactive == 1)
            {
                if (King.Direction == 2)
                {
                    Hitbox = new Rectangle((int)player.Position.X - 153,
                                               (int)player.Position.Y - 46 * 3/2, 44*3, 31 * 6);
                }
                if (King.Direction == 3)
                {
                    Hitbox = new Rectangle((int)player.Position.X + 8 * 3,
                                               (int)player.Position.Y - 46 * 3/2, 44 * 3, 31 * 6);
                }


                // These shifts are applied on every call while the King sword is active. The slash
                // drifts 11 px up and 8 px sideways each frame.
                Swordslash.Position.Y -= 11;

                if (King.Direction == 3)
                {
                    Swordslash.Position.X += 8;
                }

                if (King.Direction == 2)
                {
                    Swordslash.Position.X -= 8;
                }
            }
            // The slash animation is advanced before its Active flag is read, so the sprite
            // restore below happens on the same call in which the slash finishes.
            Swordslash.Update(gameTime);
            
            if (Swordslash.Active == false)
            {
                if (Windactive == 0)
                {
                    // Sprites are restored only while wind is off, so the wind sprite set at
                    // pickup stays in place.
                    player.PlayerAnimation.spriteStrip = player1Texture;
                    King.spriteStrip = kingTexture;
                }
            }
        }
    }
}
