/*
 * Holds one sprite definition read from the project profile and stamps out level sprites from it.
 * CreateSprite builds a BasicSprite with the preset's frame size and animation. It copies each
 * stored property onto the sprite by reflection, then applies movement settings for a known
 * behavior name.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using PlatformerEngine;

namespace LevelFXEngine
{
    public class SpritePreset
    {

        public String Name { get; set; }
        /// <summary>
        /// Frame size from the profile, passed to every sprite this preset creates.
        /// </summary>
        private int width;
        private int height;
        private Animation animation;
        private Dictionary<String, Object> properties;
        public String Behavior { get; set; }


        public SpritePreset(String name, int width, int height, Animation animation, Dictionary<String, Object> properties)
        {
            this.Name = name;
            this.width = width;
            this.height = height;
            this.animation = animation;
            this.properties = properties;
        }

        public Sprite CreateSprite(Vector2 position, Level level)
        {
            BasicSprite sprite = new BasicSprite(position, width, height, animation, level);
            foreach(KeyValuePair<String,Object> kv in properties)
            {
                // Each key must name a public property of the sprite. Otherwise GetProperty
                // returns null and the call throws.
                sprite.GetType().GetProperty(kv.Key).SetValue(sprite, kv.Value, null);
            }

            // A behavior name that is null or not listed leaves the sprite with its default
            // movement settings.
            switch(Behavior)
            {
                case "Walk_StayOnLedge":
                    sprite.MovingHorizontally = true;
                    sprite.MovingSpeed = 11;
                    sprite.FaceDirection = true;
                    sprite.Gravity = true;
                    sprite.StayOnLedge = true;
                    break;
                case "Walk":
                    sprite.MovingHorizontally = true;
                    sprite.MovingSpeed = 11;
                    sprite.FaceDirection = true;
                    sprite.Gravity = true;
                    break;
                case "Fly":
                    sprite.MovingHorizontally = true;
                    sprite.MovingSpeed = 14;
                    sprite.IgnoreSolidObjects = true;
                    sprite.FaceDirection = true;
                    // Flying sprites start moving left, ignore solid tiles and get no gravity
                    // setting, unlike the walking behaviors.
                    sprite.MovingDirection = new Vector2(-1, 0);
                    break;
            }

            return sprite;
        }
    }
}
