/*
 * Holds the game's looping music tracks and its one-shot sound effect instances, and fades between
 * tracks chosen by index. The constructor creates one instance per sound, sets the ten tracks to
 * loop at their default volumes, and stores them in musicArray at slots 1 to 10, leaving slot 0
 * empty to mean no music. SongTransition records the outgoing and incoming tracks and arms two
 * countdowns. Update must then be called repeatedly: it fades the old track linearly to silence,
 * waits out the fade-in delay, then starts the new track. Mute and unmute rewrite currentVolumes,
 * which every later fade and track start reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    class SoundManager
    {
        // the sound effects
        public SoundEffectInstance amusementConduitsInstance;
        public SoundEffectInstance jumpingBarrelsInstance;
        public SoundEffectInstance brokenPixelsInstance;
        public SoundEffectInstance gracedSoulInstance;
        public SoundEffectInstance hauntedRushInstance;
        public SoundEffectInstance madLabInstance;
        public SoundEffectInstance mummifiedSnakeInstance;
        public SoundEffectInstance steadyShieldInstance;
        public SoundEffectInstance syrupFactoryInstance;
        public SoundEffectInstance vampiricRavenInstance;
        public SoundEffectInstance player1Explode;
        public SoundEffectInstance player2Explode;
        public SoundEffectInstance largeEnemy;
        public SoundEffectInstance smallEnemy;
        public SoundEffectInstance disciple;
        public SoundEffectInstance flyer;
        public SoundEffectInstance gargoyle;
        public SoundEffectInstance minion;
        public SoundEffectInstance skeleton;
        public SoundEffectInstance slime;
        // the song array
        public SoundEffectInstance[] musicArray = new SoundEffectInstance[11];
        // for detetermining default volumes of class objects
        public float[] defaultVolumes = { 0, 0.6f, 0.5f, 0.7f, 0.4f, 0.45f, 0.6f, 0.35f, 0.65f, 0.35f, 0.55f };
        // for changing volumes of class objects
        public float[] currentVolumes = new float[11];
        // for determining the new and old songs
        private int _newSong;
        public int newSong { get { return _newSong; } set { _newSong = value; } }
        private int _oldSong;
        public int oldSong { get { return _oldSong; } set { _oldSong = value; } }
        // the fade out and fade in delays
        public float fadeOutDelay = 0;
        public float fadeInDelay = 0;
        // checks if we are currently making an area transition
        private bool _areaTransition;
        public bool areaTransition { get { return _areaTransition; } set { _areaTransition = value; } }
        // this value checks if the volume is muted
        public bool musicMute;
        // this determines at what rate the music fades out
        public float fadeOutValue;
        public bool toBattle = false;
        public bool outBattle = false;
        // battle type
        private int _battleType;
        public int battleType { get { return _battleType; } set { _battleType = value; } }
        // is the battle won
        private bool _battleWon;
        public bool battleWon { get { return _battleWon; } set { _battleWon = value; } }
        // final battle, determines which battle song to play
        private bool _finalBattleSong;
        public bool finalBattleSong { get { return _finalBattleSong; } set { _finalBattleSong = value; } }

        public SoundManager(
            SoundEffect amusementConduits,
            SoundEffect jumpingBarrels,
            SoundEffect brokenPixels,
            SoundEffect gracedSoul,
            SoundEffect hauntedRush,
            SoundEffect madLab,
            SoundEffect mummifiedSnake,
            SoundEffect steadyShield,
            SoundEffect syrupFactory,
            SoundEffect vampiricRaven,
            SoundEffect bombExplode,
            SoundEffect largeEnemyDead,
            SoundEffect smallEnemyDead,
            SoundEffect discipleDead,
            SoundEffect flyerDead,
            SoundEffect gargoyleDead,
            SoundEffect minionDead,
            SoundEffect skeletonDead,
            SoundEffect slimeDead)
        {
            amusementConduitsInstance = amusementConduits.CreateInstance();
            jumpingBarrelsInstance = jumpingBarrels.CreateInstance();
            brokenPixelsInstance = brokenPixels.CreateInstance();
            gracedSoulInstance = gracedSoul.CreateInstance();
            hauntedRushInstance = hauntedRush.CreateInstance();
            madLabInstance = madLab.CreateInstance();
            mummifiedSnakeInstance = mummifiedSnake.CreateInstance();
            steadyShieldInstance = steadyShield.CreateInstance();
            syrupFactoryInstance = syrupFactory.CreateInstance();
            vampiricRavenInstance = vampiricRaven.CreateInstance();
            // Two instances of the same bomb sound, so one player's explosion can play without
            // stopping or restarting the other's.
            this.player1Explode = bombExplode.CreateInstance();
            this.player2Explode = bombExplode.CreateInstance();
            this.largeEnemy = largeEnemyDead.CreateInstance();
            this.smallEnemy = smallEnemyDead.CreateInstance();
            this.disciple = discipleDead.CreateInstance();
            this.flyer = flyerDead.CreateInstance();
            this.gargoyle = gargoyleDead.CreateInstance();
            this.minion = minionDead.CreateInstance();
            this.skeleton = skeletonDead.CreateInstance();
            this.slime = slimeDead.CreateInstance();

            // Only the music tracks loop; the effect instances play once each time Play is called.
            amusementConduitsInstance.IsLooped = true;
            jumpingBarrelsInstance.IsLooped = true;
            brokenPixelsInstance.IsLooped = true;
            gracedSoulInstance.IsLooped = true;
            hauntedRushInstance.IsLooped = true;
            madLabInstance.IsLooped = true;
            mummifiedSnakeInstance.IsLooped = true;
            steadyShieldInstance.IsLooped = true;
            syrupFactoryInstance.IsLooped = true;
            vampiricRavenInstance.IsLooped = true;

            // Each track takes the defaultVolumes slot that matches its musicArray index below;
            // for example, amusementConduits is slot 7 and gets 0.35.
            amusementConduitsInstance.Volume = defaultVolumes[7];
            jumpingBarrelsInstance.Volume = defaultVolumes[10];
            brokenPixelsInstance.Volume = defaultVolumes[8];
            gracedSoulInstance.Volume = defaultVolumes[2];
            hauntedRushInstance.Volume = defaultVolumes[1];
            madLabInstance.Volume = defaultVolumes[5];
            mummifiedSnakeInstance.Volume = defaultVolumes[9];
            steadyShieldInstance.Volume = defaultVolumes[6];
            syrupFactoryInstance.Volume = defaultVolumes[4];
            vampiricRavenInstance.Volume = defaultVolumes[3];

            for (int t = 0; t < 11; t++)
            {
                this.currentVolumes[t] = defaultVolumes[t];
            }

            this.musicArray[1] = hauntedRushInstance;
            this.musicArray[2] = gracedSoulInstance;
            this.musicArray[3] = vampiricRavenInstance;
            this.musicArray[4] = syrupFactoryInstance;
            this.musicArray[5] = madLabInstance;
            this.musicArray[6] = steadyShieldInstance;
            this.musicArray[7] = amusementConduitsInstance;
            this.musicArray[8] = brokenPixelsInstance;
            this.musicArray[9] = mummifiedSnakeInstance;
            this.musicArray[10] = jumpingBarrelsInstance;
        }

        public void MuteVolume(SoundManager soundManager)
        {
            for (int t = 0; t < 11; t++)
            {
                this.currentVolumes[t] = 0;
            }
            
            this.musicMute = true;

            // Only the playing track needs its live volume changed now. Other tracks pick up the
            // zero from currentVolumes when they are started.
            if (this.newSong != 0) 
                this.musicArray[newSong].Volume = 0;
        }

        public void UnmuteVolume(SoundManager soundManager)
        {
            for (int t = 0; t < 11; t++)
            {
                this.currentVolumes[t] = defaultVolumes[t];
            }

            this.musicMute = false;

            // Restores the live volume of the current track only; any other track reads the
            // restored currentVolumes when it next starts.
            if (this.newSong != 0) 
                this.musicArray[newSong].Volume = defaultVolumes[newSong];
        }

        // Method to update the music
        public void Update(SoundManager soundManager)
        {
            if (this.areaTransition)
            {
                // The fade-out counts down first. The fade-in delay only starts decreasing once
                // the fade-out reaches zero, so the two delays run one after the other, counted in
                // calls to Update.
                if (this.fadeOutDelay > 0)
                    this.fadeOutDelay--;
                else if (this.fadeInDelay > 0)
                    this.fadeInDelay--;

                if (this.fadeOutDelay > 0)
                {
                    // With a current volume of 0.6 and a fade-out of 60, fadeOutValue is 0.6 / 0.6
                    // = 1. After the first decrement to 59 the volume is 1 / 100 * 59 = 0.59, and
                    // it drops by 0.01 per call down to 0.01.
                    if (this.oldSong != 0)
                        this.musicArray[oldSong].Volume = fadeOutValue / 100 * fadeOutDelay;
                }

                if (this.fadeOutDelay == 0)
                {
                    // This runs on every call while the fade-in delay is still counting, not just
                    // once. By now the old track has already been faded to its lowest step.
                    if (this.oldSong != 0)
                        this.musicArray[oldSong].Stop();
                }

                if (this.fadeOutDelay == 0 && this.fadeInDelay == 0)
                {
                    // The new track starts at its full current volume once both delays expire; the
                    // fade-in delay is a silent gap, not a volume ramp. If newSong is 0, the
                    // transition simply ends in silence.
                    if (this.newSong != 0)
                    {
                        this.musicArray[newSong].Play();
                        this.musicArray[newSong].Volume = this.currentVolumes[newSong];
                    }
                    
                    this.areaTransition = false;
                }
            }
        }

        // Method to handle transitioning between songs
        public void SongTransition(float fadeOutTimer, float fadeInTimer, int newTrack)
        {
            // The previous newSong becomes oldSong even when the track does not change. In that
            // case no transition is armed and the playing track carries on.
            this.oldSong = this.newSong;
            this.newSong = newTrack;

            if (oldSong != newSong)
            {
                this.fadeOutDelay = fadeOutTimer;
                this.fadeInDelay = fadeInTimer;
                // Dividing by fadeOutDelay / 100 lets Update's fadeOutValue / 100 * fadeOutDelay
                // reproduce the current volume and then shrink it linearly toward 0. While muted,
                // the current volume is 0, so the whole fade is silent.
                this.fadeOutValue = this.currentVolumes[oldSong] / (this.fadeOutDelay / 100);
                this.areaTransition = true;
            }
        }

        // Method to start an initial song (skipping transition)
        public void PlaySong(int newTrack)
        {
            // Starts the track at once with no fade, and without stopping whichever track was set
            // before. newTrack must be 1 to 10, because slot 0 holds no instance.
            this.newSong = newTrack;
            this.musicArray[newSong].Play();
            this.musicArray[newSong].Volume = this.currentVolumes[newSong];
        }

        // Method to stop all music
        public void StopSong()
        {
            // Stops only the track recorded in newSong. An old track that is still fading out is
            // left to Update.
            if (this.newSong != 0)
                this.musicArray[newSong].Stop();
        }
    }
}
