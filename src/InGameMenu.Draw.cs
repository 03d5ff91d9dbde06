/*
 * Draws the in-game pause, equipment, trade, level-select, controls, rebind and save screens with
 * a SpriteBatch, choosing what to draw only from the integer gameMenuState and reading player,
 * item, input and save data from the objects passed in. The method is a run of independent if
 * blocks rather than one switch, so a single state can stack several layers: state 3, for example,
 * gets the bottom panel, the player columns, the inventory grid, the cursors and the item names,
 * in that order, and later draws cover earlier ones. Most labels are drawn twice, first in black a
 * few pixels down and right as a shadow and then in their own colour on top. A selectable label
 * turns red when textBox.playerInitiateText is 0, aqua when it is 1, and stays white when it is
 * not the selected entry. No field is written here; the method only reads selection fields such as
 * pauseFrontEnd, equipCurrentItem and currentRebind, so those must be set before it runs, and it
 * must be called between SpriteBatch Begin and End.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using System.IO;
using System.Diagnostics;
using EasyStorage;

namespace Chasing_Styx
{
    partial class InGameMenu
    {
        /// <summary>
        /// Renders one frame of whichever menu gameMenuState names, pulling player data from
        /// mainAction, the player who opened the menu from textBox, mode and progress flags from
        /// eventHandler, device bindings from inputManager and save-slot summaries from saveLoad.
        /// Each block below tests the state on its own, so a state listed in several conditions
        /// gets every matching layer, drawn in source order.
        /// </summary>
        public void DrawGameMenu(SpriteBatch spriteBatch, MainAction mainAction, TextBox textBox, EventHandler eventHandler,
                                InputManager inputManager, SaveLoad saveLoad)
        {
            // The "Pause" heading belongs to the main pause page (1) and its sub-pages 8 to 13. It
            // is left out in boss rush and survival runs, where state 10 offers Quit instead.
            if (gameMenuState == 1 || gameMenuState == 8 || gameMenuState == 9 || gameMenuState == 10 || gameMenuState == 11
                || gameMenuState == 12 || gameMenuState == 13)
            {
                // Boss rush and survival mode both suppress the heading; it shows only when
                // neither flag is set.
                if (!eventHandler.bossRush && !eventHandler.survivalMode)
                {
                    string pauseString = "Pause";
                    Vector2 pauseStringSize = menuFont.MeasureString(pauseString);
                    // An odd measured width is rounded down to even so that half of it is a whole
                    // number and the text starts on a whole pixel. A width of 75 becomes 74,
                    // giving an x of 640 - 37 = 603.
                    if (pauseStringSize.X % 2 != 0)
                        pauseStringSize.X -= 1;
                    // The shadow sits 3 pixels right and 2 down from the white text here, where
                    // most other labels in this method use a 2 by 2 offset.
                    spriteBatch.DrawString(menuFont, pauseString, new Vector2(643 - pauseStringSize.X / 2, 354), Color.Black);
                    spriteBatch.DrawString(menuFont, pauseString, new Vector2(640 - pauseStringSize.X / 2, 352), Color.White);
                }
            }
            // The large bottom panel backs the pause page, the equip, trade and parts pages (2 to
            // 5) and the sub-pages 8 to 13. Its 160 by 48 source cell is scaled three times to 480
            // by 144 pixels at (400, 496), which keeps the pixel art on a whole-number scale.
            if (gameMenuState > 0 && gameMenuState < 6 || gameMenuState >= 8 && gameMenuState < 14)
            {
                // Source cell on the shared menu sheet; the 3x destination below depends on this
                // size staying 160 by 48.
                Rectangle selectRectangle = new Rectangle(0, 197, 160, 48);
                Rectangle destRectangle = new Rectangle(400, 496, 480, 144);

                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);
            }
            // Pause page: four entries in a 2 by 2 grid, with pauseFrontEnd selecting 0 Abilities,
            // 1 Parts, 2 Controls or 3 Exit Level. Each entry draws its black shadow, then red,
            // aqua or white text according to whether it is selected and which player holds the
            // menu.
            if (gameMenuState == 1)
            {
                spriteBatch.DrawString(menuFont, "Abilities", new Vector2(452, 537), Color.Black);
                // The entry is coloured only when pauseFrontEnd matches; a playerInitiateText
                // other than 0 or 1 leaves every entry white.
                if (pauseFrontEnd == 0 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Abilities", new Vector2(450, 535), Color.Red);
                else if (pauseFrontEnd == 0 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Abilities", new Vector2(450, 535), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Abilities", new Vector2(450, 535), Color.White);

                // Second row of the left column, 45 pixels below Abilities.
                spriteBatch.DrawString(menuFont, "Parts", new Vector2(452, 582), Color.Black);
                if (pauseFrontEnd == 1 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Parts", new Vector2(450, 580), Color.Red);
                else if (pauseFrontEnd == 1 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Parts", new Vector2(450, 580), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Parts", new Vector2(450, 580), Color.White);

                // The right column starts at x 660, 210 pixels to the right of the left column.
                spriteBatch.DrawString(menuFont, "Controls", new Vector2(662, 537), Color.Black);
                if (pauseFrontEnd == 2 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Controls", new Vector2(660, 535), Color.Red);
                else if (pauseFrontEnd == 2 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Controls", new Vector2(660, 535), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Controls", new Vector2(660, 535), Color.White);

                // pauseFrontEnd 3 highlights this entry; choosing it leads toward the yes/no
                // prompt of state 12.
                spriteBatch.DrawString(menuFont, "Exit Level", new Vector2(662, 582), Color.Black);
                if (pauseFrontEnd == 3 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Exit Level", new Vector2(660, 580), Color.Red);
                else if (pauseFrontEnd == 3 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Exit Level", new Vector2(660, 580), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Exit Level", new Vector2(660, 580), Color.White);
            }
            // States 12 and 13 reuse one yes/no layout and differ only in the question text.
            // pauseSubmenuSelection 0 highlights Yes and 1 highlights No.
            if (gameMenuState == 12 || gameMenuState == 13)
            {
                // State 12 asks whether to leave the level.
                if (gameMenuState == 12) // exit level menu
                {
                    spriteBatch.DrawString(menuFont, "Return to Styx?", new Vector2(447, 560), Color.Black);
                    spriteBatch.DrawString(menuFont, "Return to Styx?", new Vector2(445, 558), Color.White);
                }
                else // drop player 2 menu
                {
                    // State 13 asks whether to remove the second player.
                    spriteBatch.DrawString(menuFont, "Drop Player 2?", new Vector2(447, 560), Color.Black);
                    spriteBatch.DrawString(menuFont, "Drop Player 2?", new Vector2(445, 558), Color.White);
                }
                // Yes and No sit on the same baseline as the question, to its right, so the whole
                // prompt fits on one line of the bottom panel.
                spriteBatch.DrawString(menuFont, "Yes", new Vector2(712, 560), Color.Black);
                if (textBox.playerInitiateText == 0 && pauseSubmenuSelection == 0)
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(710, 558), Color.Red);
                else if (textBox.playerInitiateText == 1 && pauseSubmenuSelection == 0)
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(710, 558), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(710, 558), Color.White);

                // No is 80 pixels to the right of Yes and uses the same colour rule, keyed on
                // pauseSubmenuSelection 1.
                spriteBatch.DrawString(menuFont, "No", new Vector2(792, 560), Color.Black);
                if (textBox.playerInitiateText == 0 && pauseSubmenuSelection == 1)
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 558), Color.Red);
                else if (textBox.playerInitiateText == 1 && pauseSubmenuSelection == 1)
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 558), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 558), Color.White);
            }

            // On the equip, trade and parts pages (2 to 5) two 480 by 96 header strips sit side by
            // side above the bottom panel: the left one from x 160 and the right one from x 640.
            // Later blocks write player 1's item name into the left strip and player 2's or the
            // trade target's name into the right.
            if (gameMenuState > 1 && gameMenuState < 6)
            {
                Rectangle mask = new Rectangle(32, 165, 160, 32);
                Rectangle dest = new Rectangle(160, 400, 480, 96);
                spriteBatch.Draw(textureGameMenu, dest, mask, Color.White);
                // The same 160 by 32 source cell is reused for the right strip; only the
                // destination moves.
                mask = new Rectangle(32, 165, 160, 32);
                dest = new Rectangle(640, 400, 480, 96);
                spriteBatch.Draw(textureGameMenu, dest, mask, Color.White);
            }

            // Per-player status columns (level, avatar, equipped slots, special icons) appear on
            // the pause page, the equip/trade chooser, the equip page, sub-pages 8 and 9, and the
            // exit confirmation. Parts and trade pages 4 and 5 leave them out.
            if (gameMenuState > 0 && gameMenuState < 4 || gameMenuState == 8 || gameMenuState == 9 || gameMenuState == 12)
            {
                // Runs once per active player, from index 0 to totalPlayer - 1; cerberusXValue[i]
                // shifts each player's whole column sideways so both can sit on screen together.
                for (int i = 0; i <= mainAction.totalPlayer - 1; i++)
                {

                    // level of player
                    spriteBatch.DrawString(menuFont, "Lv: " + mainAction.cerberusLevel[i],
                                            new Vector2(362 + cerberusXValue[i], 72), Color.Black);
                    // Shadow first, then the white level text 2 pixels up and left.
                    spriteBatch.DrawString(menuFont, "Lv: " + mainAction.cerberusLevel[i],
                                            new Vector2(360 + cerberusXValue[i], 70), Color.White);

                    // cerberus avatar
                    if (i == 0)
                    {
                        // The avatar sheet row at y 330 holds 22 pixel frames side by side, so
                        // currentAvatar picks the column: frame 3 starts at x 66. It is drawn at
                        // 3x as 66 by 66.
                        Rectangle avatarRectangle = new Rectangle(mainAction.currentAvatar[i] * 22, 330, 22, 22);
                        Rectangle avatarDestination = new Rectangle(364 + cerberusXValue[i], 99, 66, 66);
                        spriteBatch.Draw(textureGameMenu, avatarDestination, avatarRectangle, Color.White);
                    }
                    else
                    {
                        // Only indices 0 and 1 draw an avatar, and both branches use the same
                        // rectangles apart from the player index.
                        if (i == 1)
                        {
                            Rectangle avatarRectangle = new Rectangle(mainAction.currentAvatar[i] * 22, 330, 22, 22);
                            Rectangle avatarDestination = new Rectangle(364 + cerberusXValue[i], 99, 66, 66);
                            spriteBatch.Draw(textureGameMenu, avatarDestination, avatarRectangle, Color.White);
                        }
                    }

                    // item icon
                    for (int y = 0; y <= mainAction.cerberusLevel[i] - 1; y++)
                    {
                        // The slot background is drawn first so the item icon drawn next lands on
                        // top of it at the same destination.
                        Rectangle backRectangle = new Rectangle(128, 48, 16, 16);
                        Rectangle backDestination = new Rectangle(265 + cerberusXValue[i] + y % 4 * 72, 180 + (y - y % 4) / 4 * 72, 48, 48);
                        spriteBatch.Draw(textureGameMenu, backDestination, backRectangle, Color.White);

                        Rectangle itemRectangle = new Rectangle(0, 0, 0, 0);
                        // itemEquipped value 0 means the slot is empty and shows the plain icon at
                        // (0, 64).
                        if (mainAction.itemEquipped[i, y] == 0)
                        {
                            itemRectangle = new Rectangle(0, 64, 16, 16);
                        }
                        else
                        {
                            if (mainAction.itemEquipped[i, y] < 10)
                            {
                                // Item ids below 10 take their icon from the sheet row at y 80,
                                // ids from 10 upward from the row at y 96. Id 3 gives x = 16 * 3 -
                                // 16 = 32 on row 80; id 12 gives 12 % 9 = 3, the same x = 32, on
                                // row 96.
                                itemRectangle = new Rectangle(16 * (mainAction.itemEquipped[i, y] % 9) - 16, 80, 16, 16);
                            }
                            else
                            {
                                if (mainAction.itemEquipped[i, y] > 9)
                                {
                                    itemRectangle = new Rectangle(16 * (mainAction.itemEquipped[i, y] % 9) - 16, 96, 16, 16);
                                }
                            }
                        }
                        // Identical to the background destination so the icon covers exactly the
                        // slot drawn above it.
                        Rectangle itemDestination = new Rectangle(265 + cerberusXValue[i] + y % 4 * 72, 180 + (y - y % 4) / 4 * 72, 48, 48);
                        spriteBatch.Draw(textureGameMenu, itemDestination, itemRectangle, Color.White);
                    }

                    // non specific icons
                    if (mainAction.itemAcquired[9] > 0)
                    {
                        Rectangle backRectangle = new Rectangle(128, 48, 16, 16);
                        Rectangle frontRectangle = new Rectangle(128, 80, 16, 16);
                        Rectangle iconDestination = new Rectangle(301 + cerberusXValue[i], 105, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, backRectangle, Color.White);
                        spriteBatch.Draw(textureGameMenu, iconDestination, frontRectangle, Color.White);
                    }

                    // Entry 18 gets the same treatment, 144 pixels further right at x 445.
                    if (mainAction.itemAcquired[18] > 0)
                    {
                        Rectangle backRectangle = new Rectangle(128, 48, 16, 16);
                        Rectangle frontRectangle = new Rectangle(128, 96, 16, 16);
                        Rectangle iconDestination = new Rectangle(445 + cerberusXValue[i], 105, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, backRectangle, Color.White);
                        spriteBatch.Draw(textureGameMenu, iconDestination, frontRectangle, Color.White);
                    }

                    // On the equip page (3), a player whose equipSlot flag is set gets a border
                    // around the slot their cursor is on. Player 0 uses the frame at x 144 and any
                    // other player the frame at x 160, so the two cursors can be told apart.
                    if (gameMenuState == 3 && equipSlot[i])
                    {
                        Rectangle borderRectangle = new Rectangle(144, 48, 16, 16);
                        if (i == 0)
                        {
                            borderRectangle = new Rectangle(144, 48, 16, 16);
                        }
                        else
                        {
                            borderRectangle = new Rectangle(160, 48, 16, 16);
                        }
                        // equipCurrentSlot is 1-based, so 1 is subtracted before the same
                        // 4-per-row layout is applied. Slot 6 gives index 5, column 1 and row 1,
                        // the same cell as slot y = 5 in the grid above.
                        Rectangle borderDestination = new Rectangle(265 + (equipCurrentSlot[i] - 1) % 4 * 72 + cerberusXValue[i],
                                                180 + (equipCurrentSlot[i] - 1 - (equipCurrentSlot[i] - 1) % 4) / 4 * 72, 48, 48);
                        spriteBatch.Draw(textureGameMenu, borderDestination, borderRectangle, Color.White);
                    }
                }
            }

            // Chooser page (2): picks between Equip (shopFrontEnd 0) and Trade (shopFrontEnd 1),
            // with a plain "or" between them in the left header strip.
            if (gameMenuState == 2)
            {
                spriteBatch.DrawString(menuFont, "Equip ", new Vector2(217, 438), Color.Black);
                // The shadow above is drawn from "Equip " with a trailing space, while this
                // coloured text has none; both start 2 pixels apart as usual.
                if (shopFrontEnd == 0 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Equip", new Vector2(215, 436), Color.Red);
                else if (shopFrontEnd == 0 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Equip", new Vector2(215, 436), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Equip", new Vector2(215, 436), Color.White);

                // "or" is never selectable, so it is always white.
                spriteBatch.DrawString(menuFont, "or ", new Vector2(377, 438), Color.Black);
                spriteBatch.DrawString(menuFont, "or", new Vector2(375, 436), Color.White);

                // Trade is drawn 280 pixels right of Equip, still inside the left header strip.
                spriteBatch.DrawString(menuFont, "Trade ", new Vector2(497, 438), Color.Black);
                if (shopFrontEnd == 1 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Trade", new Vector2(495, 436), Color.Red);
                else if (shopFrontEnd == 1 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Trade", new Vector2(495, 436), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Trade", new Vector2(495, 436), Color.White);
            }

            // Shared inventory grid of 2 rows by 9 cells at (426, 522), 48 pixels per cell. The
            // item pages 3 and 8 fill it with items and the parts and trade pages 4, 5 and 9 fill
            // it with parts; an unowned entry leaves its cell empty.
            if (gameMenuState > 2 && gameMenuState < 6 || gameMenuState == 8 || gameMenuState == 9)
            {
                // Row i = 0 covers entries 1 to 9 and row i = 1 covers entries 10 to 18.
                for (int i = 0; i <= 1; i++)
                {

                    int y = 0;

                    for (y = 0; y <= 8; y++)
                    {
                        // The entry for row i, cell y is i * 9 + y + 1: cell 4 of row 1 reads
                        // entry 14. The icon's sheet position follows the same layout, x = y * 16
                        // on row 80 for the first row and 96 for the second.
                        if ((gameMenuState == 3 || gameMenuState == 8) && mainAction.itemAcquired[i * 9 + y + 1] > 0)
                        {
                            Rectangle itemRectangle = new Rectangle(y * 16, 80 + i * 16, 16, 16);
                            Rectangle itemDestination = new Rectangle(426 + y * 48, 522 + i * 48, 48, 48);
                            spriteBatch.Draw(textureGameMenu, itemDestination, itemRectangle, Color.White);

                            // Extra borders mark items only on the equip page, not on page 8.
                            if (gameMenuState == 3)
                            {
                                // Values 2 and 4 both get the border at (176, 16).
                                if (mainAction.itemAcquired[i * 9 + y + 1] == 2 || mainAction.itemAcquired[i * 9 + y + 1] == 4)
                                {
                                    Rectangle borderRectangle = new Rectangle(176, 16, 16, 16);
                                    Rectangle borderDestination = new Rectangle(426 + y * 48, 522 + i * 48, 48, 48);
                                    spriteBatch.Draw(textureGameMenu, borderDestination, borderRectangle, Color.White);
                                }

                                // Values 3 and 4 get the border at (192, 16), but only when two
                                // players are active, so a value of 4 gets both borders stacked on
                                // the cell.
                                if (mainAction.totalPlayer == 2 && (mainAction.itemAcquired[i * 9 + y + 1] == 3 || mainAction.itemAcquired[i * 9 + y + 1] == 4))
                                {
                                    Rectangle borderRectangle = new Rectangle(192, 16, 16, 16);
                                    Rectangle borderDestination = new Rectangle(426 + y * 48, 522 + i * 48, 48, 48);
                                    spriteBatch.Draw(textureGameMenu, borderDestination, borderRectangle, Color.White);
                                }
                            }
                        }

                        // Parts use sheet rows 112 and 128 in the same 9-wide layout as items; a
                        // part value above 0 means it is owned.
                        if ((gameMenuState == 4 || gameMenuState == 5 || gameMenuState == 9) &&
                            mainAction.partAcquired[i * 9 + y + 1] > 0)
                        {
                            Rectangle partRectangle = new Rectangle(y * 16, 112 + i * 16, 16, 16);
                            Rectangle partDestination = new Rectangle(426 + y * 48, 522 + i * 48, 48, 48);
                            spriteBatch.Draw(textureGameMenu, partDestination, partRectangle, Color.White);
                        }

                        // On the parts and trade pages a part value above 1 adds the border at
                        // (16, 64) over the part icon; a value of exactly 1 shows the plain icon.
                        if ((gameMenuState == 4 || gameMenuState == 5) &&
                            mainAction.partAcquired[i * 9 + y + 1] > 1)
                        {
                            Rectangle borderRectangle = new Rectangle(16, 64, 16, 16);
                            Rectangle borderDestination = new Rectangle(426 + y * 48, 522 + i * 48, 48, 48);
                            spriteBatch.Draw(textureGameMenu, borderDestination, borderRectangle, Color.White);
                        }
                    }
                }
                // On the equip page, cells 9 and 18 (x 810 = 426 + 8 * 48) get the overlay at (16,
                // 64) on top of their icon when owned, the same mark used above for part values
                // above 1.
                if (gameMenuState == 3)
                {
                    if (mainAction.itemAcquired[9] > 0)
                    {
                        Rectangle itemRectangle = new Rectangle(16, 64, 16, 16);
                        Rectangle itemDestination = new Rectangle(810, 522, 48, 48);
                        spriteBatch.Draw(textureGameMenu, itemDestination, itemRectangle, Color.White);
                    }

                    if (mainAction.itemAcquired[18] > 0)
                    {
                        Rectangle itemRectangle = new Rectangle(16, 64, 16, 16);
                        Rectangle itemDestination = new Rectangle(810, 570, 48, 48);
                        spriteBatch.Draw(textureGameMenu, itemDestination, itemRectangle, Color.White);
                    }
                }
                // The grid frame at (112, 0) is drawn last, over every cell, so it sits on top of
                // the icons and borders drawn before it; drawing it earlier would let the icons
                // cover it.
                for (int i = 0; i <= 1; i++)
                {
                    for (int y = 0; y <= 8; y++)
                    {
                        Rectangle spaceRectangle = new Rectangle(112, 0, 16, 16);
                        Rectangle spaceDestination = new Rectangle(426 + y * 48, 522 + i * 48, 48, 48);
                        spriteBatch.Draw(textureGameMenu, spaceDestination, spaceRectangle, Color.White);
                    }
                }
            }

            // Inventory cursors for pages 3 to 5. When two players are active on the equip page,
            // player 2's cursor is drawn first so player 1's can go on top of it.
            if (gameMenuState > 2 && gameMenuState < 6)
            {
                if (mainAction.totalPlayer > 1 && gameMenuState == 3)
                {
                    Rectangle borderRectangle = new Rectangle(160, 0, 16, 16);
                    Rectangle borderDestination = new Rectangle(0, 0, 0, 0);
                    // equipCurrentItem is a 1-based entry number: 1 to 9 map to the top row, 10
                    // and above to the bottom row at y 570. Entry 12 gives x = 426 + (12 - 9) * 48
                    // - 48 = 522, the fourth cell of the bottom row.
                    if (equipCurrentItem[1] < 10)
                    {
                        borderDestination = new Rectangle(426 + equipCurrentItem[1] * 48 - 48, 522, 48, 48);
                    }
                    else
                    {
                        borderDestination = new Rectangle(426 + (equipCurrentItem[1] - 9) * 48 - 48, 570, 48, 48);
                    }

                    // The cursor pulses while its player is choosing a slot on the equip page, and
                    // always on the trade page (5). Color.White multiplied by 0.4 + equipFlash *
                    // 0.01 scales every channel, so an equipFlash of 30 draws it at 0.7 strength,
                    // and a steady full-white cursor is drawn otherwise.
                    if (gameMenuState == 3 && equipSlot[1] || gameMenuState == 5)
                    {
                        spriteBatch.Draw(textureGameMenu, borderDestination, borderRectangle,
                            Color.White * (0.4f + equipFlash * 0.01f));
                    }
                    else
                    {
                        spriteBatch.Draw(textureGameMenu, borderDestination, borderRectangle, Color.White);
                    }
                }

                Rectangle borderPRectangle = new Rectangle(0, 0, 0, 0);

                // On the parts and trade pages the cursor frame follows the player holding the
                // menu: playerInitiateText 0 gives x 144 and 1 gives x 160. On the equip page
                // player 1's cursor always uses the frame at 144.
                if (gameMenuState > 3)
                {
                    borderPRectangle = new Rectangle(144 + textBox.playerInitiateText * 16, 0, 16, 16);
                }
                else
                {
                    borderPRectangle = new Rectangle(144, 0, 16, 16);
                }

                Rectangle borderPDestination = new Rectangle(0, 0, 0, 0);

                // Same row and column mapping as player 2's cursor above, now for player 1's
                // entry.
                if (equipCurrentItem[0] < 10)
                {
                    borderPDestination = new Rectangle(426 + equipCurrentItem[0] * 48 - 48, 522, 48, 48);
                }
                else
                {
                    borderPDestination = new Rectangle(426 + (equipCurrentItem[0] - 9) * 48 - 48, 570, 48, 48);
                }

                // When both players sit on the same cell of the equip page, player 1's cursor
                // shrinks to the 14 by 14 frame at (177, 1), drawn 3 pixels inside the cell at 42
                // by 42. Player 2's full-size border stays visible around it.
                if (mainAction.totalPlayer > 1 && gameMenuState == 3 && equipCurrentItem[0] == equipCurrentItem[1])
                {
                    borderPRectangle = new Rectangle(177, 1, 14, 14);
                    if (equipCurrentItem[0] < 10)
                    {
                        borderPDestination = new Rectangle(426 + equipCurrentItem[0] * 48 - 48 + 3, 525, 42, 42);
                    }
                    else
                    {
                        borderPDestination = new Rectangle(426 + (equipCurrentItem[0] - 9) * 48 - 48 + 3, 573, 42, 42);
                    }

                    // In the shared-cell case player 1's inset cursor pulses whenever equipSlot[0]
                    // is set; the page is already known to be 3 here.
                    if (equipSlot[0])
                    {
                        spriteBatch.Draw(textureGameMenu, borderPDestination, borderPRectangle,
                            Color.White * (0.4f + equipFlash * 0.01f));
                    }
                    else
                    {
                        spriteBatch.Draw(textureGameMenu, borderPDestination, borderPRectangle, Color.White);
                    }
                }
                else
                {
                    // Otherwise player 1's full-size cursor pulses while choosing a slot on the
                    // equip page or on the trade page, as player 2's does.
                    if (gameMenuState == 3 && equipSlot[0] || gameMenuState == 5)
                    {
                        spriteBatch.Draw(textureGameMenu, borderPDestination, borderPRectangle,
                            Color.White * (0.4f + equipFlash * 0.01f));
                    }
                    else
                    {
                        spriteBatch.Draw(textureGameMenu, borderPDestination, borderPRectangle, Color.White);
                    }
                }
            }

            // Names of the highlighted items go in the header strips: player 1's on the left at x
            // 195 and, with two players, player 2's on the right at x 675. equipStrings is indexed
            // by the same 1-based entry number as itemAcquired, and a name appears only if that
            // item is owned.
            if (gameMenuState == 3)
            {
                // The ?? "" guards keep a missing name from reaching DrawString.
                if (mainAction.itemAcquired[equipCurrentItem[0]] > 0)
                {
                    spriteBatch.DrawString(menuFont, equipStrings[equipCurrentItem[0]] ?? "", new Vector2(197, 438), Color.Black);
                    spriteBatch.DrawString(menuFont, equipStrings[equipCurrentItem[0]] ?? "", new Vector2(195, 436), Color.White);
                }
                if (mainAction.totalPlayer == 2 && mainAction.itemAcquired[equipCurrentItem[1]] > 0)
                {
                    spriteBatch.DrawString(menuFont, equipStrings[equipCurrentItem[1]] ?? "", new Vector2(677, 438), Color.Black);
                    spriteBatch.DrawString(menuFont, equipStrings[equipCurrentItem[1]] ?? "", new Vector2(675, 436), Color.White);
                }
            }
            else if (gameMenuState == 5)
            {
                // Trade page: the left strip names the selected part, and the right strip names
                // the ability it trades for. partToAbility has two rows of 9 columns and the
                // column is (part - 1) % 9, so parts 3 and 12 both use column 2.
                spriteBatch.DrawString(menuFont, partsStrings[equipCurrentItem[0]] ?? "", new Vector2(197, 438), Color.Black);
                spriteBatch.DrawString(menuFont, partsStrings[equipCurrentItem[0]] ?? "", new Vector2(195, 436), Color.White);
                // The right strip shows the row-1 ability when the second trade option is chosen
                // (tradeCurrentAbility 2) or when the row-0 ability is already owned; otherwise it
                // shows the row-0 ability.
                if (tradeCurrentAbility == 2 || mainAction.itemAcquired[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] > 0)
                {
                    spriteBatch.DrawString(menuFont, equipStrings[partToAbility[1, (equipCurrentItem[0] - 1) % 9]] ?? "", new Vector2(677, 438), Color.Black);
                    spriteBatch.DrawString(menuFont, equipStrings[partToAbility[1, (equipCurrentItem[0] - 1) % 9]] ?? "", new Vector2(675, 436), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(menuFont, equipStrings[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] ?? "", new Vector2(677, 438), Color.Black);
                    spriteBatch.DrawString(menuFont, equipStrings[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] ?? "", new Vector2(675, 436), Color.White);
                }
            }

            // Trade preview on pages 4 and 5, shown only when the selected part's value is exactly
            // 1. Each option is a row: part icon on the left at x 522, an arrow in the middle at x
            // 626 and the resulting ability on the right at x 714. The top option is at y 210 and
            // the second at y 330.
            if (gameMenuState == 4 || gameMenuState == 5)
            {
                if (mainAction.partAcquired[equipCurrentItem[0]] == 1)
                {
                    // The arrow cell is drawn first into both end positions so those spots have a
                    // backing before the part and ability icons are drawn over them.
                    Rectangle arrowRectangle = new Rectangle(192, 64, 16, 16);
                    Rectangle arrowDestination = new Rectangle(522, 210, 48, 48);
                    spriteBatch.Draw(textureGameMenu, arrowDestination, arrowRectangle, Color.White);

                    arrowDestination = new Rectangle(714, 210, 48, 48);
                    spriteBatch.Draw(textureGameMenu, arrowDestination, arrowRectangle, Color.White);

                    Rectangle back = new Rectangle(128, 16, 16, 16);

                    Rectangle iconDestination = new Rectangle(626, 210, 48, 48);
                    spriteBatch.Draw(textureGameMenu, iconDestination, back, Color.White);

                    // Part icon from its 1-based number: column (n - 1) % 9, row (n - 1) / 9 on
                    // the sheet from y 112. Part 14 gives column 4 (x 64) and row 1 (y 128).
                    Rectangle partRectangle = new Rectangle(16 * ((equipCurrentItem[0] - 1) % 9),
                    112 + 16 * ((equipCurrentItem[0] - 1 - (equipCurrentItem[0] - 1) % 9) / 9), 16, 16);
                    iconDestination = new Rectangle(522, 210, 48, 48);
                    spriteBatch.Draw(textureGameMenu, iconDestination, partRectangle, Color.White);

                    // A second option row appears when the matching part in the other row (n + 9
                    // for the top row, n - 9 for the bottom) has a value of 1 or less. For part 3
                    // this checks partAcquired[12].
                    if (equipCurrentItem[0] < 10 && mainAction.partAcquired[equipCurrentItem[0] + 9] <= 1 ||
                        equipCurrentItem[0] > 9 && mainAction.partAcquired[equipCurrentItem[0] - 9] <= 1)
                    {
                        spriteBatch.DrawString(menuFont, "or", new Vector2(628, 282), Color.Black);
                        spriteBatch.DrawString(menuFont, "or", new Vector2(626, 280), Color.White);

                        arrowRectangle = new Rectangle(192, 64, 16, 16);

                        arrowDestination = new Rectangle(522, 330, 48, 48);
                        spriteBatch.Draw(textureGameMenu, arrowDestination, arrowRectangle, Color.White);

                        arrowDestination = new Rectangle(714, 330, 48, 48);
                        spriteBatch.Draw(textureGameMenu, arrowDestination, arrowRectangle, Color.White);

                        back = new Rectangle(128, 16, 16, 16);

                        iconDestination = new Rectangle(626, 330, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, back, Color.White);

                        partRectangle = new Rectangle(16 * ((equipCurrentItem[0] - 1) % 9),
                        112 + 16 * ((equipCurrentItem[0] - 1 - (equipCurrentItem[0] - 1) % 9) / 9), 16, 16);
                        iconDestination = new Rectangle(522, 330, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, partRectangle, Color.White);
                    }

                    // The top row's result shows the row-1 ability once the row-0 ability is
                    // owned, and the row-0 ability otherwise. Ability ids below 10 use sheet row
                    // 80 and the rest row 96, with column (id - 1) % 9, so id 11 gives x 16 on row
                    // 96.
                    if (mainAction.itemAcquired[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] > 0)
                    {
                        Rectangle frontRectangle = new Rectangle(0, 0, 0, 0);
                        if (partToAbility[1, (equipCurrentItem[0] - 1) % 9] < 10)
                            frontRectangle = new Rectangle(16 * ((partToAbility[1, (equipCurrentItem[0] - 1) % 9] - 1) % 9), 80, 16, 16);
                        else if (partToAbility[1, (equipCurrentItem[0] - 1) % 9] > 9)
                            frontRectangle = new Rectangle(16 * ((partToAbility[1, (equipCurrentItem[0] - 1) % 9] - 1) % 9), 96, 16, 16);

                        iconDestination = new Rectangle(714, 210, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, frontRectangle, Color.White);
                    }
                    else
                    {
                        Rectangle frontRectangle = new Rectangle(0, 0, 0, 0);
                        if (partToAbility[0, (equipCurrentItem[0] - 1) % 9] < 10)
                            frontRectangle = new Rectangle(16 * ((partToAbility[0, (equipCurrentItem[0] - 1) % 9] - 1) % 9), 80, 16, 16);
                        else if (partToAbility[0, (equipCurrentItem[0] - 1) % 9] > 9)
                            frontRectangle = new Rectangle(16 * ((partToAbility[0, (equipCurrentItem[0] - 1) % 9] - 1) % 9), 96, 16, 16);

                        iconDestination = new Rectangle(714, 210, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, frontRectangle, Color.White);
                    }

                    // The second row's result icon is drawn only when neither ability is owned
                    // yet, and then shows the row-1 ability at the lower right.
                    if (mainAction.itemAcquired[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] == 0 &&
                        mainAction.itemAcquired[partToAbility[1, (equipCurrentItem[0] - 1) % 9]] == 0)
                    {
                        Rectangle priceRectangle = new Rectangle(48, 112, 16, 16);
                        if (partToAbility[1, (equipCurrentItem[0] - 1) % 9] < 10)
                            priceRectangle = new Rectangle(16 * ((partToAbility[1, (equipCurrentItem[0] - 1) % 9] - 1) % 9), 80, 16, 16);
                        else if (partToAbility[1, (equipCurrentItem[0] - 1) % 9] > 9)
                            priceRectangle = new Rectangle(16 * ((partToAbility[1, (equipCurrentItem[0] - 1) % 9] - 1) % 9), 96, 16, 16);

                        iconDestination = new Rectangle(714, 330, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, priceRectangle, Color.White);
                    }
                }
                // tradeCurrentAbility 1 puts a cursor frame on both ends of the top option and 2
                // on both ends of the second. The frame's sheet column again follows
                // playerInitiateText.
                if (gameMenuState == 5 && tradeCurrentAbility == 1)
                {
                    Rectangle borderRectangle = new Rectangle(144 + textBox.playerInitiateText * 16, 0, 16, 16);

                    Rectangle arrowDestination = new Rectangle(522, 210, 48, 48);
                    spriteBatch.Draw(textureGameMenu, arrowDestination, borderRectangle, Color.White);

                    arrowDestination = new Rectangle(714, 210, 48, 48);
                    spriteBatch.Draw(textureGameMenu, arrowDestination, borderRectangle, Color.White);
                }
                else if (gameMenuState == 5 && tradeCurrentAbility == 2)
                {
                    Rectangle borderRectangle = new Rectangle(144 + textBox.playerInitiateText * 16, 0, 16, 16);

                    Rectangle arrowDestination = new Rectangle(522, 330, 48, 48);
                    spriteBatch.Draw(textureGameMenu, arrowDestination, borderRectangle, Color.White);

                    arrowDestination = new Rectangle(714, 330, 48, 48);
                    spriteBatch.Draw(textureGameMenu, arrowDestination, borderRectangle, Color.White);
                }
            }

            // Level select (6) and its travel confirmation (7) cover the screen with a 27 by 15
            // grid of 48 pixel tiles, 1296 by 720 pixels. menuTextBox is read as [row, column]:
            // the inner index i is the screen row and the outer y the column.
            if (gameMenuState == 6 || gameMenuState == 7)
            {
                for (int y = 0; y < 27; y++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        // The stored value picks a 16 pixel tile along the sheet row at y 64.
                        int iconX = menuTextBox[i, y];

                        Rectangle iconRectangle = new Rectangle(iconX * 16, 64, 16, 16);
                        Rectangle iconDestination = new Rectangle(y * 48, i * 48, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, iconRectangle, Color.White);
                    }
                }

                // The highlight strip for the current level comes from a column of 325 by 69 cells
                // starting at x 208, one per level and 1-based: level 3 reads from y 138. It is
                // scaled 3x to 975 by 207.
                Rectangle highlightRectangle = new Rectangle(208, 69 * levelSelect - 69, 325, 69);
                Rectangle highlightDestination = new Rectangle(162, 66, 975, 207);
                spriteBatch.Draw(textureGameMenu, highlightDestination, highlightRectangle, Color.White);

                // The name is shown only for an unlocked level. Levels 1 to 3 are always open, and
                // levels 4 to 6 need the level three lower cleared, so level 5 checks
                // levelClear[2]. Level 7 needs every levelClear flag from 1 to 6.
                if (levelSelect <= 3 || eventHandler.levelClear[levelSelect - 3] == 1 && levelSelect != 7 ||
                    levelSelect >= 4 && levelSelect == 7 && eventHandler.levelClear[1] == 1 && eventHandler.levelClear[2] == 1 && eventHandler.levelClear[3] == 1 &&
                    eventHandler.levelClear[4] == 1 && eventHandler.levelClear[5] == 1 && eventHandler.levelClear[6] == 1)
                {
                    // The width is measured with menuFont while the text is drawn with bigFont,
                    // and the result is centred on x 640 the same way as the pause heading.
                    string levelString = levelNames[levelSelect];
                    Vector2 levelStringSize = menuFont.MeasureString(levelString);
                    if (levelStringSize.X % 2 != 0)
                        levelStringSize.X = levelStringSize.X - 1;
                    spriteBatch.DrawString(bigFont, levelString, new Vector2(643 - levelStringSize.X / 2, 83), Color.Black);
                    spriteBatch.DrawString(bigFont, levelString, new Vector2(640 - levelStringSize.X / 2, 80), Color.White);
                }
                else
                {
                    // A locked level covers its highlight strip with a single pixel from (16, 64)
                    // stretched over the same 975 by 207 area, then shows question marks and a
                    // hint line for that level.
                    Rectangle messageRectangle = new Rectangle(16, 64, 1, 1);
                    Rectangle messageDestination = new Rectangle(162, 66, 975, 207);
                    spriteBatch.Draw(textureGameMenu, messageDestination, messageRectangle, Color.White);

                    string levelString = "??????";
                    Vector2 levelStringSize = menuFont.MeasureString(levelString);
                    if (levelStringSize.X % 2 != 0)
                        levelStringSize.X = levelStringSize.X - 1;
                    spriteBatch.DrawString(bigFont, levelString, new Vector2(643 - levelStringSize.X / 2, 83), Color.Black);
                    spriteBatch.DrawString(bigFont, levelString, new Vector2(640 - levelStringSize.X / 2, 80), Color.White);

                    // Levels 4 and 7 need a second line at y 180 because the hint is too long for
                    // one; levels 5 and 6 fit on one.
                    if (levelSelect == 4)
                    {
                        spriteBatch.DrawString(bigFont, "Bring me a copper coin to go beyond the Haunted", new Vector2(192, 132), Color.Black);
                        spriteBatch.DrawString(bigFont, "Bring me a copper coin to go beyond the Haunted", new Vector2(190, 130), Color.White);

                        spriteBatch.DrawString(bigFont, "Forest", new Vector2(192, 182), Color.Black);
                        spriteBatch.DrawString(bigFont, "Forest", new Vector2(190, 180), Color.White);
                    }
                    else if (levelSelect == 5)
                    {
                        spriteBatch.DrawString(bigFont, "Bring me a silver coin to go beyond Hades' Castle", new Vector2(192, 132), Color.Black);
                        spriteBatch.DrawString(bigFont, "Bring me a silver coin to go beyond Hades' Castle", new Vector2(190, 130), Color.White);
                    }
                    else if (levelSelect == 6)
                    {
                        spriteBatch.DrawString(bigFont, "Bring me a gold coin to go beyond the Path of Graves", new Vector2(192, 132), Color.Black);
                        spriteBatch.DrawString(bigFont, "Bring me a gold coin to go beyond the Path of Graves", new Vector2(190, 130), Color.White);
                    }
                    else if (levelSelect == 7)
                    {
                        spriteBatch.DrawString(bigFont, "Bring me all six bunnies to go to the entrance of", new Vector2(192, 132), Color.Black);
                        spriteBatch.DrawString(bigFont, "Bring me all six bunnies to go to the entrance of", new Vector2(190, 130), Color.White);

                        spriteBatch.DrawString(bigFont, "the Underworld", new Vector2(192, 182), Color.Black);
                        spriteBatch.DrawString(bigFont, "the Underworld", new Vector2(190, 180), Color.White);
                    }
                }

                // Two small end caps at x 159 and x 1125 frame the highlight strip at 3x scale.
                Rectangle sepRectangle = new Rectangle(160, 16, 5, 16);
                Rectangle sepDestination = new Rectangle(159, 145, 15, 48);
                spriteBatch.Draw(textureGameMenu, sepDestination, sepRectangle, Color.White);

                Rectangle septwoRectangle = new Rectangle(135, 16, 9, 16);
                Rectangle septwoDestination = new Rectangle(1125, 145, 27, 48);
                spriteBatch.Draw(textureGameMenu, septwoDestination, septwoRectangle, Color.White);

                // Clear marks for levels 1 to 3 are shown whichever level is selected, each 51
                // pixels apart at x 170, 221 and 272.
                if (eventHandler.levelClear[1] == 1)
                {
                    Rectangle checkRectangle = new Rectangle(144, 112, 14, 18);
                    Rectangle checkDestination = new Rectangle(170, 311, 42, 54);
                    spriteBatch.Draw(textureGameMenu, checkDestination, checkRectangle, Color.White);
                }

                if (eventHandler.levelClear[2] == 1)
                {
                    Rectangle checktwoRectangle = new Rectangle(158, 112, 14, 18);
                    Rectangle checktwoDestination = new Rectangle(221, 311, 42, 54);
                    spriteBatch.Draw(textureGameMenu, checktwoDestination, checktwoRectangle, Color.White);
                }

                if (eventHandler.levelClear[3] == 1)
                {
                    Rectangle checkthreeRectangle = new Rectangle(172, 112, 14, 18);
                    Rectangle checkthreeDestination = new Rectangle(272, 311, 42, 54);
                    spriteBatch.Draw(textureGameMenu, checkthreeDestination, checkthreeRectangle, Color.White);
                }

                // The selected level's clear badge comes from 21 pixel cells along the sheet row
                // at y 144, indexed level - 1, so level 4 reads from x 63.
                if (eventHandler.levelClear[levelSelect] == 1)
                {
                    Rectangle clearRectangle = new Rectangle(21 * levelSelect - 21, 144, 21, 21);
                    Rectangle clearDestination = new Rectangle(738, 306, 63, 63);
                    spriteBatch.Draw(textureGameMenu, clearDestination, clearRectangle, Color.White);
                }

                // Each level shows up to three part markers. Levels 1 to 3 use parts n, n + 3 and
                // n + 6 from the top row, and levels 4 to 6 use parts from the bottom row, so
                // level 2 checks parts 2, 5 and 8 and level 5 checks 11, 14 and 17. Level 7 shows
                // none.
                if (levelSelect == 1 && mainAction.partAcquired[1] > 0 || levelSelect == 2 && mainAction.partAcquired[2] > 0 ||
                    levelSelect == 3 && mainAction.partAcquired[3] > 0 || levelSelect == 4 && mainAction.partAcquired[10] > 0 ||
                    levelSelect == 5 && mainAction.partAcquired[11] > 0 || levelSelect == 6 && mainAction.partAcquired[12] > 0)
                {
                    Rectangle partRectangle = new Rectangle(0, 245, 28, 21);
                    Rectangle partDestination = new Rectangle(848, 306, 84, 63);
                    spriteBatch.Draw(textureGameMenu, partDestination, partRectangle, Color.White);
                }

                if (levelSelect == 1 && mainAction.partAcquired[4] > 0 || levelSelect == 2 && mainAction.partAcquired[5] > 0 ||
                    levelSelect == 3 && mainAction.partAcquired[6] > 0 || levelSelect == 4 && mainAction.partAcquired[13] > 0 ||
                    levelSelect == 5 && mainAction.partAcquired[14] > 0 || levelSelect == 6 && mainAction.partAcquired[15] > 0)
                {
                    Rectangle parttwoRectangle = new Rectangle(28, 245, 28, 21);
                    Rectangle parttwoDestination = new Rectangle(944, 306, 84, 63);
                    spriteBatch.Draw(textureGameMenu, parttwoDestination, parttwoRectangle, Color.White);
                }

                if (levelSelect == 1 && mainAction.partAcquired[7] > 0 || levelSelect == 2 && mainAction.partAcquired[8] > 0 ||
                    levelSelect == 3 && mainAction.partAcquired[9] > 0 || levelSelect == 4 && mainAction.partAcquired[16] > 0 ||
                    levelSelect == 5 && mainAction.partAcquired[17] > 0 || levelSelect == 6 && mainAction.partAcquired[18] > 0)
                {
                    Rectangle partthreeRectangle = new Rectangle(56, 245, 28, 21);
                    Rectangle partthreeDestination = new Rectangle(1040, 306, 84, 63);
                    spriteBatch.Draw(textureGameMenu, partthreeDestination, partthreeRectangle, Color.White);
                }



                // The travel prompt lists the keyboard keys Z and X when the player holding the
                // menu uses device 5, the same value the controls screen labels Keyboard, and the
                // buttons A and B for any other device.
                if (gameMenuState == 7)
                {
                    spriteBatch.DrawString(bigFont, "Travel here?", new Vector2(602, 332), Color.Black);
                    spriteBatch.DrawString(bigFont, "Travel here?", new Vector2(600, 330), Color.White);
                    if (inputManager.playerInputDevice[textBox.playerInitiateText] == 5)
                    {
                        spriteBatch.DrawString(bigFont, "Yes - Z", new Vector2(602, 382), Color.Black);
                        spriteBatch.DrawString(bigFont, "Yes - Z", new Vector2(600, 380), Color.White);

                        spriteBatch.DrawString(bigFont, "No -  X", new Vector2(602, 432), Color.Black);
                        spriteBatch.DrawString(bigFont, "No -  X", new Vector2(600, 430), Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawString(bigFont, "Yes - A", new Vector2(602, 382), Color.Black);
                        spriteBatch.DrawString(bigFont, "Yes - A", new Vector2(600, 380), Color.White);

                        spriteBatch.DrawString(bigFont, "No -  B", new Vector2(602, 432), Color.Black);
                        spriteBatch.DrawString(bigFont, "No -  B", new Vector2(600, 430), Color.White);
                    }
                }
            }

            // Controls (10) and rebind (11) share a full-screen 27 by 15 tile grid like level
            // select, read from menuControlsBox and drawn 10 pixels further left.
            if (gameMenuState == 10 || gameMenuState == 11)
            {
                for (int y = 0; y < 27; y++)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        int iconX = menuControlsBox[i, y];

                        Rectangle iconRectangle = new Rectangle(iconX * 16, 64, 16, 16);
                        Rectangle iconDestination = new Rectangle(y * 48 - 10, i * 48, 48, 48);
                        spriteBatch.Draw(textureGameMenu, iconDestination, iconRectangle, Color.White);
                    }
                }
                // Controls page: option 0 is Change Input, and option 1 changes meaning with the
                // mode: Quit in boss rush or survival, Drop Player 2 when two players are active,
                // Back otherwise.
                if (gameMenuState == 10)
                {
                    string labelString2 = "Change Input";
                    Vector2 labelStringSize2 = menuFont.MeasureString(labelString2);
                    if (labelStringSize2.X % 2 != 0)
                        labelStringSize2.X = labelStringSize2.X - 1;
                    // This centred label's shadow is drawn at 640 and the text at 638, unlike the
                    // pause heading, where the text is at 640 and the shadow to its right.
                    spriteBatch.DrawString(menuFont, labelString2, new Vector2(640 - labelStringSize2.X / 2, 537), Color.Black);
                    if (textBox.playerInitiateText == 0 && pauseSubmenuSelection == 0)
                        spriteBatch.DrawString(menuFont, labelString2, new Vector2(638 - labelStringSize2.X / 2, 535), Color.Red);
                    else if (textBox.playerInitiateText == 1 && pauseSubmenuSelection == 0)
                        spriteBatch.DrawString(menuFont, labelString2, new Vector2(638 - labelStringSize2.X / 2, 535), Color.Aqua);
                    else
                        spriteBatch.DrawString(menuFont, labelString2, new Vector2(638 - labelStringSize2.X / 2, 535), Color.White);


                    if (eventHandler.bossRush || eventHandler.survivalMode)
                    {
                        string labelString = "Quit";
                        Vector2 labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(640 - labelStringSize.X / 2, 582), Color.Black);
                        if (textBox.playerInitiateText == 0 && pauseSubmenuSelection == 1)
                            spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.Red);
                        else if (textBox.playerInitiateText == 1 && pauseSubmenuSelection == 1)
                            spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.Aqua);
                        else
                            spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.White);
                    }
                    else
                    {
                        if (mainAction.totalPlayer == 2)
                        {
                            string labelString = "Drop Player 2";
                            Vector2 labelStringSize = menuFont.MeasureString(labelString);
                            if (labelStringSize.X % 2 != 0)
                                labelStringSize.X = labelStringSize.X - 1;
                            spriteBatch.DrawString(menuFont, labelString, new Vector2(640 - labelStringSize.X / 2, 582), Color.Black);
                            if (textBox.playerInitiateText == 0 && pauseSubmenuSelection == 1)
                                spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.Red);
                            else if (textBox.playerInitiateText == 1 && pauseSubmenuSelection == 1)
                                spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.Aqua);
                            else
                                spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.White);
                        }
                        else
                        {
                            string labelString = "Back";
                            Vector2 labelStringSize = menuFont.MeasureString(labelString);
                            if (labelStringSize.X % 2 != 0)
                                labelStringSize.X = labelStringSize.X - 1;
                            spriteBatch.DrawString(menuFont, labelString, new Vector2(640 - labelStringSize.X / 2, 582), Color.Black);
                            if (textBox.playerInitiateText == 0 && pauseSubmenuSelection == 1)
                                spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.Red);
                            else if (textBox.playerInitiateText == 1 && pauseSubmenuSelection == 1)
                                spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.Aqua);
                            else
                                spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 580), Color.White);
                        }
                    }

                    // One column of bindings per active player, shifted by controlsXCoords[i]; the
                    // action names are the same for every device.
                    for (int i = 0; i <= mainAction.totalPlayer - 1; i++)
                    {
                        spriteBatch.DrawString(menuFont, "Fire / Select", new Vector2(297 + controlsXCoords[i], 172), Color.Black);
                        spriteBatch.DrawString(menuFont, "Fire / Select", new Vector2(295 + controlsXCoords[i], 170), Color.White);
                        spriteBatch.DrawString(menuFont, "Head Spin / Back", new Vector2(297 + controlsXCoords[i], 212), Color.Black);
                        spriteBatch.DrawString(menuFont, "Head Spin / Back", new Vector2(295 + controlsXCoords[i], 210), Color.White);
                        spriteBatch.DrawString(menuFont, "Dash", new Vector2(297 + controlsXCoords[i], 252), Color.Black);
                        spriteBatch.DrawString(menuFont, "Dash", new Vector2(295 + controlsXCoords[i], 250), Color.White);
                        spriteBatch.DrawString(menuFont, "Strafe", new Vector2(297 + controlsXCoords[i], 292), Color.Black);
                        spriteBatch.DrawString(menuFont, "Strafe", new Vector2(295 + controlsXCoords[i], 290), Color.White);

                        // Device 5 is shown as Keyboard. Each keyboard binding shows its default
                        // key letter when it still equals the default and "Custom" otherwise,
                        // rather than the name of the key actually bound.
                        if (inputManager.playerInputDevice[i] == 5)
                        {
                            spriteBatch.DrawString(menuFont, "Keyboard", new Vector2(167 + controlsXCoords[i], 132), Color.Black);
                            spriteBatch.DrawString(menuFont, "Keyboard", new Vector2(165 + controlsXCoords[i], 130), Color.White);

                            if (inputManager.attackKey != Keys.Z)
                            {
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(167 + controlsXCoords[i], 172), Color.Black);
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 170), Color.White);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "Z", new Vector2(167 + controlsXCoords[i], 172), Color.Black);
                                spriteBatch.DrawString(menuFont, "Z", new Vector2(165 + controlsXCoords[i], 170), Color.White);
                            }

                            if (inputManager.spinKey != Keys.X)
                            {
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(167 + controlsXCoords[i], 212), Color.Black);
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 210), Color.White);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "X", new Vector2(167 + controlsXCoords[i], 212), Color.Black);
                                spriteBatch.DrawString(menuFont, "X", new Vector2(165 + controlsXCoords[i], 210), Color.White);
                            }

                            if (inputManager.dashKey != Keys.A)
                            {
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(167 + controlsXCoords[i], 252), Color.Black);
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 250), Color.White);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "A", new Vector2(167 + controlsXCoords[i], 252), Color.Black);
                                spriteBatch.DrawString(menuFont, "A", new Vector2(165 + controlsXCoords[i], 250), Color.White);
                            }

                            if (inputManager.strafeKey != Keys.LeftShift)
                            {
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(167 + controlsXCoords[i], 292), Color.Black);
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 290), Color.White);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "Shift", new Vector2(167 + controlsXCoords[i], 292), Color.Black);
                                spriteBatch.DrawString(menuFont, "Shift", new Vector2(165 + controlsXCoords[i], 290), Color.White);
                            }

                            // The two weapon-switch rows draw their black shadow unconditionally,
                            // then the text in white when the matching special item (entry 9 for
                            // the main shot, 18 for the heads shot) is owned and gray when it is
                            // not, so the row looks disabled until then.
                            if (inputManager.mainSwitchKey != Keys.S)
                            {
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(167 + controlsXCoords[i], 332), Color.Black);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "S", new Vector2(167 + controlsXCoords[i], 332), Color.Black);
                            }
                            spriteBatch.DrawString(menuFont, "Switch Main Shot", new Vector2(297 + controlsXCoords[i], 332), Color.Black);

                            if (mainAction.itemAcquired[9] > 0)
                            {
                                if (inputManager.mainSwitchKey != Keys.S)
                                {
                                    spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 330), Color.White);
                                }
                                else
                                {
                                    spriteBatch.DrawString(menuFont, "S", new Vector2(165 + controlsXCoords[i], 330), Color.White);
                                }
                                spriteBatch.DrawString(menuFont, "Switch Main Shot", new Vector2(295 + controlsXCoords[i], 330), Color.White);
                            }

                            else
                            {
                                if (inputManager.mainSwitchKey != Keys.S)
                                {
                                    spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 330), Color.Gray);
                                }
                                else
                                {
                                    spriteBatch.DrawString(menuFont, "S", new Vector2(165 + controlsXCoords[i], 330), Color.Gray);
                                }

                                spriteBatch.DrawString(menuFont, "Switch Main Shot", new Vector2(295 + controlsXCoords[i], 330), Color.Gray);
                            }
                            if (inputManager.headSwitchKey != Keys.D)
                            {
                                spriteBatch.DrawString(menuFont, "Custom", new Vector2(167 + controlsXCoords[i], 372), Color.Black);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "D", new Vector2(167 + controlsXCoords[i], 372), Color.Black);
                            }
                            spriteBatch.DrawString(menuFont, "Switch Heads Shot", new Vector2(297 + controlsXCoords[i], 372), Color.Black);


                            // Same ownership test as the main-shot row, keyed on entry 18.
                            if (mainAction.itemAcquired[18] > 0)
                            {
                                spriteBatch.DrawString(menuFont, "Switch Heads Shot", new Vector2(295 + controlsXCoords[i], 370), Color.White);
                                if (inputManager.headSwitchKey != Keys.D)
                                {
                                    spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 370), Color.White);
                                }
                                else
                                {
                                    spriteBatch.DrawString(menuFont, "D", new Vector2(165 + controlsXCoords[i], 370), Color.White);
                                }
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "Switch Heads Shot", new Vector2(295 + controlsXCoords[i], 370), Color.Gray);
                                if (inputManager.headSwitchKey != Keys.D)
                                {
                                    spriteBatch.DrawString(menuFont, "Custom", new Vector2(165 + controlsXCoords[i], 370), Color.Gray);
                                }
                                else
                                {
                                    spriteBatch.DrawString(menuFont, "D", new Vector2(165 + controlsXCoords[i], 370), Color.Gray);
                                }
                            }

                        }
                        else if (inputManager.playerInputDevice[i] > 0)
                        {
                            if (inputManager.playerInputDevice[i] == 1)
                            {
                                spriteBatch.DrawString(menuFont, "Controller 1", new Vector2(167 + controlsXCoords[i], 132), Color.Black);
                                spriteBatch.DrawString(menuFont, "Controller 1", new Vector2(165 + controlsXCoords[i], 130), Color.White);
                            }
                            else
                            {
                                if (inputManager.playerInputDevice[i] == 2)
                                {
                                    spriteBatch.DrawString(menuFont, "Controller 2", new Vector2(167 + controlsXCoords[i], 132), Color.Black);
                                    spriteBatch.DrawString(menuFont, "Controller 2", new Vector2(165 + controlsXCoords[i], 130), Color.White);
                                }
                                else
                                {
                                    if (inputManager.playerInputDevice[i] == 3)
                                    {
                                        spriteBatch.DrawString(menuFont, "Controller 3", new Vector2(167 + controlsXCoords[i], 132), Color.Black);
                                        spriteBatch.DrawString(menuFont, "Controller 3", new Vector2(165 + controlsXCoords[i], 130), Color.White);
                                    }
                                    else
                                    {
                                        if (inputManager.playerInputDevice[i] == 4)
                                        {
                                            spriteBatch.DrawString(menuFont, "Controller 4", new Vector2(167 + controlsXCoords[i], 132), Color.Black);
                                            spriteBatch.DrawString(menuFont, "Controller 4", new Vector2(165 + controlsXCoords[i], 130), Color.White);
                                        }
                                    }
                                }
                            }
                            // Controller layout
                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 0] ?? "", new Vector2(167 + controlsXCoords[i], 172), Color.Black);
                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 0] ?? "", new Vector2(165 + controlsXCoords[i], 170), Color.White);

                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 1] ?? "", new Vector2(167 + controlsXCoords[i], 212), Color.Black);
                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 1] ?? "", new Vector2(165 + controlsXCoords[i], 210), Color.White);

                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 2] ?? "", new Vector2(167 + controlsXCoords[i], 252), Color.Black);
                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 2] ?? "", new Vector2(165 + controlsXCoords[i], 250), Color.White);

                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 3] ?? "", new Vector2(167 + controlsXCoords[i], 292), Color.Black);
                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 3] ?? "", new Vector2(165 + controlsXCoords[i], 290), Color.White);

                            // The weapon-switch button labels follow the same white or gray rule
                            // as the keyboard branch above.
                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 4] ?? "", new Vector2(167 + controlsXCoords[i], 332), Color.Black);
                            spriteBatch.DrawString(menuFont, "Switch Main Shot", new Vector2(297 + controlsXCoords[i], 332), Color.Black);
                            if (mainAction.itemAcquired[9] > 0)
                            {
                                spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 4] ?? "", new Vector2(165 + controlsXCoords[i], 330), Color.White);
                                spriteBatch.DrawString(menuFont, "Switch Main Shot", new Vector2(295 + controlsXCoords[i], 330), Color.White);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 4] ?? "", new Vector2(165 + controlsXCoords[i], 330), Color.Gray);
                                spriteBatch.DrawString(menuFont, "Switch Main Shot", new Vector2(295 + controlsXCoords[i], 330), Color.Gray);
                            }

                            spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 5] ?? "", new Vector2(167 + controlsXCoords[i], 372), Color.Black);
                            spriteBatch.DrawString(menuFont, "Switch Heads Shot", new Vector2(297 + controlsXCoords[i], 372), Color.Black);
                            if (mainAction.itemAcquired[18] > 0)
                            {
                                spriteBatch.DrawString(menuFont, "Switch Heads Shot", new Vector2(295 + controlsXCoords[i], 370), Color.White);
                                spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 5] ?? "", new Vector2(165 + controlsXCoords[i], 370), Color.White);
                            }
                            else
                            {
                                spriteBatch.DrawString(menuFont, "Switch Heads Shot", new Vector2(295 + controlsXCoords[i], 370), Color.Gray);
                                spriteBatch.DrawString(menuFont, inputManager.buttonNames[inputManager.playerInputDevice[i], 5] ?? "", new Vector2(165 + controlsXCoords[i], 370), Color.Gray);
                            }
                        }
                    }
                }
                else if (gameMenuState == 11)
                {
                    // Rebind page: currentRebind below 10 belongs to player 1 and 10 and above to
                    // player 2, while currentRebind % 10 is the step (0 choose device, 1 to 6 one
                    // action each). For 13 that means player 2 binding Dash.
                    string labelString = "";
                    Vector2 labelStringSize = menuFont.MeasureString(labelString);
                    labelString = "Select input device";
                    labelStringSize = menuFont.MeasureString(labelString);
                    // The key or button prompt depends on the device of the player being rebound.
                    // Values 0 and exactly 10 match neither branch and keep "Select input device".
                    if (currentRebind > 0 && currentRebind < 10 && inputManager.playerInputDevice[0] == 5 ||
                        currentRebind > 10 && inputManager.playerInputDevice[1] == 5)
                    {
                        labelString = "Press key to change";
                    }
                    else if (currentRebind > 0 && currentRebind < 10 && inputManager.playerInputDevice[0] != 5 ||
                    currentRebind > 10 && inputManager.playerInputDevice[1] != 5)
                    {
                        labelString = "Press button to change";
                    }
                    labelStringSize = menuFont.MeasureString(labelString);
                    if (labelStringSize.X % 2 != 0)
                        labelStringSize.X = labelStringSize.X - 1;
                    spriteBatch.DrawString(menuFont, labelString, new Vector2(640 - labelStringSize.X / 2, 537), Color.Black);
                    spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 535), Color.White);

                    // The second line follows the same split: Enter resets keyboard defaults,
                    // Start resets controller defaults, and the device-choice steps 0 and 10 leave
                    // it empty.
                    if (currentRebind > 0 && currentRebind < 10 && inputManager.playerInputDevice[0] == 5 ||
                        currentRebind > 10 && inputManager.playerInputDevice[1] == 5)
                    {
                        labelString = "Press Enter to use defaults";
                    }
                    else if (currentRebind > 0 && currentRebind < 10 && inputManager.playerInputDevice[0] != 5 ||
                    currentRebind > 10 && inputManager.playerInputDevice[1] != 5)
                    {
                        labelString = "Press Start to use defaults";
                    }
                    else
                    {
                        labelString = "";
                    }
                    labelStringSize = menuFont.MeasureString(labelString);
                    if (labelStringSize.X % 2 != 0)
                        labelStringSize.X = labelStringSize.X - 1;
                    spriteBatch.DrawString(menuFont, labelString, new Vector2(640 - labelStringSize.X / 2, 577), Color.Black);
                    spriteBatch.DrawString(menuFont, labelString, new Vector2(638 - labelStringSize.X / 2, 575), Color.White);

                    // Player 2's label is moved right by controlsXCoords[1] so it sits over player
                    // 2's column.
                    int labelXPosition = 0;
                    if (currentRebind < 10)
                    {
                        labelString = "Player 1";
                    }
                    else
                    {
                        labelXPosition = controlsXCoords[1];
                        labelString = "Player 2";
                    }

                    labelStringSize = menuFont.MeasureString(labelString);
                    if (labelStringSize.X % 2 != 0)
                        labelStringSize.X = labelStringSize.X - 1;
                    spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 237), Color.Black);
                    spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 235), Color.White);

                    // Player rebind 0
                    if (currentRebind % 10 == 0)
                    {
                        if (currentRebind != 0 && inputManager.playerInputDevice[0] == 5)
                        {
                            labelString = "Press Start";
                        }
                        else
                        {
                            labelString = "Press Enter or Start";
                        }

                        labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 277), Color.Black);
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 275), Color.White);
                    }

                    // Steps 1 to 6 each name the action being bound, under the player label at y
                    // 275.
                    if (currentRebind % 10 == 1)
                    {
                        labelString = "Shoot and menu select";
                        labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 277), Color.Black);
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 275), Color.White);
                    }

                    if (currentRebind % 10 == 2)
                    {
                        labelString = "Spin heads and menu back";
                        labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 277), Color.Black);
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 275), Color.White);
                    }

                    if (currentRebind % 10 == 3)
                    {
                        labelString = "Dash";
                        labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 277), Color.Black);
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 275), Color.White);
                    }

                    if (currentRebind % 10 == 4)
                    {
                        labelString = "Strafe";
                        labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 277), Color.Black);
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 275), Color.White);
                    }
                    if (currentRebind % 10 == 5)
                    {
                        labelString = "Change Main Weapon";
                        labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 277), Color.Black);
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 275), Color.White);
                    }
                    if (currentRebind % 10 == 6)
                    {
                        labelString = "Change Heads Weapon";
                        labelStringSize = menuFont.MeasureString(labelString);
                        if (labelStringSize.X % 2 != 0)
                            labelStringSize.X = labelStringSize.X - 1;
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(375 + labelXPosition - labelStringSize.X / 2, 277), Color.Black);
                        spriteBatch.DrawString(menuFont, labelString, new Vector2(373 + labelXPosition - labelStringSize.X / 2, 275), Color.White);
                    }

                }
            }
            // Save-menu states above 13 put a 480 by 96 panel at the bottom, shorter than the 144
            // pixel pause panel.
            if (gameMenuState > 13)
            {
                Rectangle selectRectangle = new Rectangle(32, 165, 160, 32);
                Rectangle destRectangle = new Rectangle(400, 496, 480, 96);
                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);
            }
            // Save menu (14): saveFrontEndSelection 0 highlights Save Game and 1 highlights Quit
            // to Title.
            if (gameMenuState == 14)
            {
                spriteBatch.DrawString(menuFont, "Save Game", new Vector2(452, 535), Color.Black);
                if (saveFrontEndSelection == 0 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Save Game", new Vector2(450, 533), Color.Red);
                else if (saveFrontEndSelection == 0 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Save Game", new Vector2(450, 533), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Save Game", new Vector2(450, 533), Color.White);

                spriteBatch.DrawString(menuFont, "Quit to Title", new Vector2(652, 535), Color.Black);
                if (saveFrontEndSelection == 1 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "Quit to Title", new Vector2(650, 533), Color.Red);
                else if (saveFrontEndSelection == 1 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "Quit to Title", new Vector2(650, 533), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Quit to Title", new Vector2(650, 533), Color.White);
            }
            // The three file rows appear on states 14 to 17 while Save Game is selected, and
            // always on 16. A row's label is highlighted only from state 15 on, via
            // currentSaveFile 0, 1 or 2.
            if (gameMenuState > 13 && gameMenuState < 18 && saveFrontEndSelection == 0 || gameMenuState == 16)
            {
                // Each row is a 192 by 96 label box at x 304 plus a 480 by 96 detail box at x 496,
                // repeated at y 148, 264 and 380, 116 pixels apart.
                Rectangle selectRectangle = new Rectangle(0, 298, 64, 32);

                Rectangle destRectangle = new Rectangle(304, 148, 192, 96);
                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);

                destRectangle = new Rectangle(304, 264, 192, 96);
                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);

                destRectangle = new Rectangle(304, 380, 192, 96);
                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);

                selectRectangle = new Rectangle(32, 165, 160, 32);

                destRectangle = new Rectangle(496, 148, 480, 96);
                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);

                destRectangle = new Rectangle(496, 264, 480, 96);
                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);

                destRectangle = new Rectangle(496, 380, 480, 96);
                spriteBatch.Draw(textureGameMenu, destRectangle, selectRectangle, Color.White);


                spriteBatch.DrawString(menuFont, "File 1", new Vector2(360, 187), Color.Black);
                if (gameMenuState > 14 && currentSaveFile == 0 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "File 1", new Vector2(358, 185), Color.Red);
                else if (gameMenuState > 14 && currentSaveFile == 0 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "File 1", new Vector2(358, 185), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "File 1", new Vector2(358, 185), Color.White);

                // A slot whose clock string is "0:00:00" is treated as empty; any other value
                // shows the saved name and clock.
                if (saveLoad.save1Clock == "0:00:00")
                {
                    spriteBatch.DrawString(menuFont, "Empty", new Vector2(690, 187), Color.Black);
                    spriteBatch.DrawString(menuFont, "Empty", new Vector2(688, 185), Color.White);
                }

                else
                {
                    spriteBatch.DrawString(menuFont, saveLoad.file1Name ?? "", new Vector2(555, 187), Color.Black);
                    // Play times of ten hours or more get an extra digit, so the clock starts 21
                    // pixels further left: "12:05:00" at x 780, "9:05:00" at x 801.
                    if (saveLoad.save1Time.Hours >= 10)
                        spriteBatch.DrawString(menuFont, saveLoad.save1Clock ?? "", new Vector2(782, 187), Color.Black);
                    else
                        spriteBatch.DrawString(menuFont, saveLoad.save1Clock ?? "", new Vector2(803, 187), Color.Black);

                    spriteBatch.DrawString(menuFont, saveLoad.file1Name ?? "", new Vector2(553, 185), Color.White);
                    if (saveLoad.save1Time.Hours >= 10)
                        spriteBatch.DrawString(menuFont, saveLoad.save1Clock ?? "", new Vector2(780, 185), Color.White);
                    else
                        spriteBatch.DrawString(menuFont, saveLoad.save1Clock ?? "", new Vector2(801, 185), Color.White);
                }

                spriteBatch.DrawString(menuFont, "File 2", new Vector2(360, 303), Color.Black);
                if (gameMenuState > 14 && currentSaveFile == 1 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "File 2", new Vector2(358, 301), Color.Red);
                else if (gameMenuState > 14 && currentSaveFile == 1 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "File 2", new Vector2(358, 301), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "File 2", new Vector2(358, 301), Color.White);


                // File 2 repeats file 1's empty check and clock placement with its own fields.
                if (saveLoad.save2Clock == "0:00:00")
                {
                    spriteBatch.DrawString(menuFont, "Empty", new Vector2(690, 303), Color.Black);
                    spriteBatch.DrawString(menuFont, "Empty", new Vector2(688, 301), Color.White);
                }

                else
                {
                    spriteBatch.DrawString(menuFont, saveLoad.file2Name ?? "", new Vector2(555, 303), Color.Black);
                    if (saveLoad.save2Time.Hours >= 10)
                        spriteBatch.DrawString(menuFont, saveLoad.save2Clock ?? "", new Vector2(782, 303), Color.Black);
                    else
                        spriteBatch.DrawString(menuFont, saveLoad.save2Clock ?? "", new Vector2(803, 303), Color.Black);

                    spriteBatch.DrawString(menuFont, saveLoad.file2Name ?? "", new Vector2(553, 301), Color.White);
                    if (saveLoad.save2Time.Hours >= 10)
                        spriteBatch.DrawString(menuFont, saveLoad.save2Clock ?? "", new Vector2(780, 301), Color.White);
                    else
                        spriteBatch.DrawString(menuFont, saveLoad.save2Clock ?? "", new Vector2(801, 301), Color.White);
                }

                spriteBatch.DrawString(menuFont, "File 3", new Vector2(360, 419), Color.Black);
                if (gameMenuState > 14 && currentSaveFile == 2 && textBox.playerInitiateText == 0)
                    spriteBatch.DrawString(menuFont, "File 3", new Vector2(358, 417), Color.Red);
                else if (gameMenuState > 14 && currentSaveFile == 2 && textBox.playerInitiateText == 1)
                    spriteBatch.DrawString(menuFont, "File 3", new Vector2(358, 417), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "File 3", new Vector2(358, 417), Color.White);


                // File 3 follows the same pattern one row lower.
                if (saveLoad.save3Clock == "0:00:00")
                {
                    spriteBatch.DrawString(menuFont, "Empty", new Vector2(690, 419), Color.Black);
                    spriteBatch.DrawString(menuFont, "Empty", new Vector2(688, 417), Color.White);
                }

                else
                {
                    spriteBatch.DrawString(menuFont, saveLoad.file3Name ?? "", new Vector2(555, 419), Color.Black);
                    if (saveLoad.save3Time.Hours >= 10)
                        spriteBatch.DrawString(menuFont, saveLoad.save3Clock ?? "", new Vector2(782, 419), Color.Black);
                    else
                        spriteBatch.DrawString(menuFont, saveLoad.save3Clock ?? "", new Vector2(803, 419), Color.Black);

                    spriteBatch.DrawString(menuFont, saveLoad.file3Name ?? "", new Vector2(553, 417), Color.White);
                    if (saveLoad.save3Time.Hours >= 10)
                        spriteBatch.DrawString(menuFont, saveLoad.save3Clock ?? "", new Vector2(780, 417), Color.White);
                    else
                        spriteBatch.DrawString(menuFont, saveLoad.save3Clock ?? "", new Vector2(801, 417), Color.White);
                }
            }
            // State 15 asks the player to pick a slot, centred under the file list.
            if (gameMenuState == 15)
            {
                string saveString = "Select file to save progress";
                Vector2 saveStringSize = menuFont.MeasureString(saveString);
                if (saveStringSize.X % 2 != 0)
                    saveStringSize.X = saveStringSize.X - 1;
                spriteBatch.DrawString(menuFont, saveString, new Vector2(640 - saveStringSize.X / 2, 535), Color.Black);
                spriteBatch.DrawString(menuFont, saveString, new Vector2(640 - saveStringSize.X / 2, 533), Color.White);
            }

            if (gameMenuState == 16)
            {
                // currentSaveFile is zero-based, so 1 is added for display: slot 0 reads "Save to
                // File 1?".
                spriteBatch.DrawString(menuFont, string.Format("Save to File {0}?", currentSaveFile + 1), new Vector2(447, 535), Color.Black);
                spriteBatch.DrawString(menuFont, string.Format("Save to File {0}?", currentSaveFile + 1), new Vector2(445, 533), Color.White);
                spriteBatch.DrawString(menuFont, "Yes", new Vector2(702, 535), Color.Black);
                // The save confirmation reuses saveFrontEndSelection for Yes (0) and No (1).
                if (textBox.playerInitiateText == 0 && saveFrontEndSelection == 0)
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(700, 533), Color.Red);
                else if (textBox.playerInitiateText == 1 && saveFrontEndSelection == 0)
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(700, 533), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(700, 533), Color.White);

                spriteBatch.DrawString(menuFont, "No", new Vector2(792, 535), Color.Black);
                if (textBox.playerInitiateText == 0 && saveFrontEndSelection == 1)
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 533), Color.Red);
                else if (textBox.playerInitiateText == 1 && saveFrontEndSelection == 1)
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 533), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 533), Color.White);
            }

            if (gameMenuState == 17)
            {
                string saveString = "Success!";
                // saveSuccess picks which result state 17 reports.
                if (saveSuccess == false) saveString = "Save Failed";
                Vector2 saveStringSize = menuFont.MeasureString(saveString);
                if (saveStringSize.X % 2 != 0)
                    saveStringSize.X = saveStringSize.X - 1;
                spriteBatch.DrawString(menuFont, saveString, new Vector2(640 - saveStringSize.X / 2, 535), Color.Black);
                spriteBatch.DrawString(menuFont, saveString, new Vector2(640 - saveStringSize.X / 2, 533), Color.White);
            }

            // Quit confirmation, with the same Yes/No layout and selection field as state 16.
            if (gameMenuState == 18)
            {
                spriteBatch.DrawString(menuFont, "Quit to title?", new Vector2(447, 535), Color.Black);
                spriteBatch.DrawString(menuFont, "Quit to title?", new Vector2(445, 533), Color.White);
                spriteBatch.DrawString(menuFont, "Yes", new Vector2(702, 535), Color.Black);
                if (textBox.playerInitiateText == 0 && saveFrontEndSelection == 0)
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(700, 533), Color.Red);
                else if (textBox.playerInitiateText == 1 && saveFrontEndSelection == 0)
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(700, 533), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "Yes", new Vector2(700, 533), Color.White);

                spriteBatch.DrawString(menuFont, "No", new Vector2(792, 535), Color.Black);
                if (textBox.playerInitiateText == 0 && saveFrontEndSelection == 1)
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 533), Color.Red);
                else if (textBox.playerInitiateText == 1 && saveFrontEndSelection == 1)
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 533), Color.Aqua);
                else
                    spriteBatch.DrawString(menuFont, "No", new Vector2(790, 533), Color.White);
            }

            // State 19 shows a centred sign-in request in place of the save options.
            if (gameMenuState == 19)
            {
                string needLogin = "Please Sign In";
                Vector2 needLoginSize = menuFont.MeasureString(needLogin);
                if (needLoginSize.X % 2 != 0)
                    needLoginSize.X = needLoginSize.X - 1;
                spriteBatch.DrawString(menuFont, needLogin, new Vector2(640 - needLoginSize.X / 2, 535), Color.Black);
                spriteBatch.DrawString(menuFont, needLogin, new Vector2(640 - needLoginSize.X / 2, 533), Color.White);
            }
        }
    }
}
