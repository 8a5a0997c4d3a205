/*
 * The touch input of the credits page; _CreditPageEffect is on while the credits are shown.
 */
namespace CreditPagePack
{
    public class InputHandlerHomeRunDerby : InputHandler
    {
        public static new InputHandlerHomeRunDerby instance;

        public bool _CreditPageEffect;

        protected override void Awake()
        {
            instance = this;
        }
    }
}
