/*
 * Holds a character's sprite image, frame and box sizes, five named animations and four physics
 * values stored as integer steps. The constructor gives each animation the frame size and fills
 * the physics defaults. Clone separates both dictionaries and their entries but shares the image.
 * PhysicsProperty multiplies its Value by Factor for the game value, and SetValue turns a game
 * value back into a step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

namespace GenericLevelEditor
{
    /// <summary>
    /// Store animations and game properties of character
    /// </summary>
    public class Character
    {
        private String imagePath;

        private bool useDefaultCharacter;
        public bool UseDefaultCharacter
        {
            get { return useDefaultCharacter; }
            set { useDefaultCharacter = value; }
        }
        
        /// <summary>
        /// Null until ImagePath is set, because the constructor sets neither.
        /// </summary>
        private Image imageSrc;
        public Image Image
        {
            get { return imageSrc; }
            set { imageSrc = value; }
        }

        public String ImagePath
        {
            get { return imagePath; }
            set
            {
                imagePath = value;
                // A copy in memory keeps the file unlocked and needs no open stream to be drawn
                // or saved later.
                Image = ImageUtils.LoadImage(imagePath);
            }
        }

        /// <summary>
        /// Keys are the lowercase names added in the constructor: idle, run, jump, fall and duck.
        /// </summary>
        private Dictionary<String, Animation> animations;
        public Dictionary<String, Animation> Animations
        {
            get { return animations; }
            set { animations = value; }
        }

        private int frameWidth;
        public int FrameWidth
        {
            get { return frameWidth; }
            set { frameWidth = value; }
        }

        private int frameHeight;
        public int FrameHeight
        {
            get { return frameHeight; }
            set { frameHeight = value; }
        }

        private int boxWidth;
        public int BoxWidth
        {
            get { return boxWidth; }
            set { boxWidth = value; }
        }

        private int boxHeight;
        public int BoxHeight
        {
            get { return boxHeight; }
            set { boxHeight = value; }
        }

        /// <summary>
        /// The box fields are not set by the constructor, so a new character starts with a 0 by 0
        /// box at offset 0, 0.
        /// </summary>
        private int boxOffsetX;
        public int BoxOffsetX
        {
            get { return boxOffsetX; }
            set { boxOffsetX = value; }
        }

        private int boxOffsetY;
        public int BoxOffsetY
        {
            get { return boxOffsetY; }
            set { boxOffsetY = value; }
        }

        /// <summary>
        /// Keys are constant-style names, and each property's Name holds the readable label.
        /// </summary>
        private Dictionary<String, PhysicsProperty> physicsProperties;
        public Dictionary<String, PhysicsProperty> PhysicsProperties
        {
            get { return physicsProperties; }
            set { physicsProperties = value; }
        }

        public Character(int frameWidth, int frameHeight)
        {
            Animations = new Dictionary<string, Animation>();
            Animations.Add("idle", new Animation());
            Animations.Add("run", new Animation());
            Animations.Add("jump", new Animation());
            Animations.Add("fall", new Animation());
            Animations.Add("duck", new Animation());

            // Each animation gets its own copy of these sizes below. Setting FrameWidth or
            // FrameHeight later leaves the animations unchanged.
            FrameWidth = frameWidth;
            FrameHeight = frameHeight;
            foreach (Animation animation in Animations.Values)
            {
                animation.frameWidth = FrameWidth;
                animation.frameHeight = FrameHeight;
            }

            this.PhysicsProperties = new Dictionary<string, PhysicsProperty>();
            // These defaults give game values of 240 × 20 = 4800, 45 × 100 = 4500, 11 × 0.05 =
            // 0.55 and 20 × -100 = -2000.
            PhysicsProperties.Add("MAX_SPEED", new PhysicsProperty() { Name = "Movement Speed", Value = 240, Min = 50, Max = 600, Factor = 20 });
            PhysicsProperties.Add("GRAVITY_ACCELERATION", new PhysicsProperty() { Name = "Gravity Acceleration", Value = 45, Min = 10, Max = 80, Factor = 100 });
            PhysicsProperties.Add("MAX_JUMP_TIME", new PhysicsProperty() { Name = "Max Jump Time", Value = 11, Min = 1, Max = 20, Factor = 0.05f });
            PhysicsProperties.Add("JUMP_LAUNCH_VELOCITY", new PhysicsProperty() { Name = "Jump Velocity", Value = 20, Min = 1, Max = 40, Factor = -100});
        }

        /// <summary>
        /// A copy with its own animations and physics, so it can be edited without touching this
        /// character; the image is shared.
        /// </summary>
        public Character Clone()
        {
            // MemberwiseClone copies the path, the image reference and all size fields without
            // running the ImagePath setter, so nothing loads again. Until they are replaced below,
            // both dictionaries still point at this character's.
            Character clone = (Character)MemberwiseClone();
            clone.Animations = new Dictionary<string, Animation>();
            foreach (KeyValuePair<string, Animation> animation in Animations)
                clone.Animations.Add(animation.Key, animation.Value.Clone());
            clone.PhysicsProperties = new Dictionary<string, PhysicsProperty>();
            foreach (KeyValuePair<string, PhysicsProperty> property in PhysicsProperties)
                clone.PhysicsProperties.Add(property.Key, new PhysicsProperty() { Name = property.Value.Name, Value = property.Value.Value, Min = property.Value.Min, Max = property.Value.Max, Factor = property.Value.Factor });
            return clone;
        }
    }

    /// <summary>
    /// One game value kept as an integer step, with a range from Min to Max and a scale Factor.
    /// </summary>
    public class PhysicsProperty
    {
        private String name;
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// This setter does not check the value against Min or Max.
        /// </summary>
        private int val;
        public int Value
        {
            get { return val; }
            set { val = value; }
        }

        private int min;
        public int Min
        {
            get { return min; }
            set { min = value; }
        }

        private int max;
        public int Max
        {
            get { return max; }
            set { max = value; }
        }

        private float factor;
        public float Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        /// <summary>
        /// For example, Max Jump Time runs from 1 × 0.05 = 0.05 up to 20 × 0.05 = 1.
        /// </summary>
        public float GetRealValue()
        {
            return Value * Factor;
        }

        /// <summary>
        /// Rounds to the nearest step, so a saved real value loads back as the same slider value:
        /// 0,65 / 0,05 comes to 12,99... in float and stores 13. A Factor of 0 would give Infinity
        /// or NaN before the cast.
        /// </summary>
        public void SetValue(float realValue)
        {
            // The result is not clamped to Min and Max. A negative Factor flips the sign back, so
            // -2000 / -100 stores 20.
            Value = (int) Math.Round(realValue / Factor);
        }
    }
}
