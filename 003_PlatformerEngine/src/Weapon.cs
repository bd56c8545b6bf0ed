/*
 * Describes a weapon by name, cooldown, ammo count, ammo texture and a template Bullet. Shots come
 * from GetBulletInstance, which asks the template for a clone and places that clone at a given
 * position and direction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine
{
    public class Weapon
    {
        private string name;
        /// <summary>
        /// Not set by the constructor, so it starts at 0 until a caller assigns Ammo.
        /// </summary>
        private int ammo;
        private float cooldown;
        private Bullet bullet;
        private Texture2D ammoTexture;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Ammo
        {
            get { return ammo; }
            set { ammo = value; }
        }

        public float Cooldown
        {
            get { return cooldown; }
            set { cooldown = value; }
        }

        public Bullet Bullet
        {
            get { return bullet; }
            set { bullet = value; }
        }

        public Texture2D AmmoTexture
        {
            get { return ammoTexture; }
            set { ammoTexture = value; }
        }

        public Weapon(string name, float cooldown, Bullet bullet, Texture2D ammoTexture)
        {
            Name = name;
            Cooldown = cooldown;
            Bullet = bullet;
            AmmoTexture = ammoTexture;
        }

        /// <summary>
        /// Only the object returned by Bullet.Clone gets the new Position and MovingDirection; the
        /// template itself is not assigned a position here.
        /// </summary>
        public Bullet GetBulletInstance(Vector2 position, Vector2 direction)
        {
            Bullet bullet = Bullet.Clone();
            bullet.Position = position;
            bullet.MovingDirection = direction;
            return bullet;
        }
    }
}
