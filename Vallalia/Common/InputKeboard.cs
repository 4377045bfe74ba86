/*
 * Calls the Windows imm32 input method functions to toggle the soft-keyboard mode of a window's
 * input context, and lists the installed input language layouts. showIme gets the context for a
 * window handle, reads its conversion mode, flips the soft-keyboard bit, writes the mode back and
 * releases the context.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Vallalia.Common
{
	public class InputKeboard
	{

        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);
        
        [DllImport("imm32.dll")]
          public static extern bool ImmGetConversionStatus(IntPtr himc,ref IntPtr lpdw,ref IntPtr lpdw2);
        
        [DllImport("imm32.dll")]
        public static extern bool ImmSetConversionStatus(IntPtr himc,IntPtr dw1,IntPtr dw2);

        [DllImport("imm32.dll")]
        public static extern int ImmReleaseContext(IntPtr hwnd,IntPtr himc);

        public InputKeboard()
		{
		}

        public string getInputLanguage()
        {
            // Starts as null, so with no installed languages the method returns null; otherwise
            // the layout names are joined with no separator.
            string re = null;
            InputLanguageCollection languages = InputLanguage.InstalledInputLanguages;
            for(int i = 0;i < languages.Count;i++)
                re += languages[i].LayoutName ;
            return re;
        }
        
        public void showIme(IntPtr formHandle)
        {
      
            IntPtr hWnd = ImmGetContext(formHandle);
            IntPtr cMode = IntPtr.Zero;
            IntPtr sentence = IntPtr.Zero;
            bool success = ImmGetConversionStatus(hWnd,ref cMode,ref sentence);
            if(success)
            {               
                // Masks the mode with IME_CMODE_SOFTKBD to test the soft-keyboard bit; XOR clears
                // a set bit and OR sets a clear one, so each call toggles it.
                int statusMe = cMode.ToInt32() & IME_CMODE_SOFTKBD;
                
                if(statusMe > 0)
                    cMode = (IntPtr)(cMode.ToInt32() ^ IME_CMODE_SOFTKBD);
                else
                    cMode = (IntPtr)(cMode.ToInt32() | IME_CMODE_SOFTKBD);
                
            }            
            // The sentence mode goes back as it was read, and the context is released with the
            // same window handle it was obtained from.
            success = ImmSetConversionStatus(hWnd,cMode,sentence);         
            ImmReleaseContext(formHandle,hWnd);
        }
        public const int IME_CMODE_SOFTKBD = 0x80;
	}
}
