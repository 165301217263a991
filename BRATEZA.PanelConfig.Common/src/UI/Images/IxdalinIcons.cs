/*
 * Supplies a fixed set of images as static, get-only properties, each built from a base64 string
 * literal written inside its getter. Reading a property passes that literal to FromBase64String,
 * which the class inherits from ImagesBase, and returns the Image it gives back unchanged. No
 * field in this class stores a converted image, so each read makes a fresh call. The properties
 * share no state and can be read in any order. The System.Drawing import supplies the Image type
 * that each property returns.
 */
using System.Drawing;
using BRATEZA.PanelConfig.Common.UI.Images;

namespace BRATEZA.PanelConfig.Common.UI.Images
{
    /// <summary>
    ///     Contains Ixdalin icons used throughout the application.
    /// </summary>
    public sealed class IxdalinIcons : ImagesBase
    {
        /// <summary>
        /// Being static, the property is read as IxdalinIcons.Delete with no instance. Since a
        /// static getter calls FromBase64String directly, that method has to be a static member of
        /// ImagesBase that this subclass can reach.
        /// </summary>
        public static Image Delete
        {
            // There is no setter, so the only way to change what Delete returns is to edit the
            // literal below and rebuild; callers cannot swap the image at run time.
            get
            {
                // The getter returns the call's result directly and keeps no reference to it.
                // Image is IDisposable, so unless ImagesBase tracks the objects it hands out,
                // holding, sharing or disposing this image is left to the code that read the
                // property.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAD8SURBVGiB7ZlNDoIwEEafxmPQpeHuhLgTT+UCPAAuWhKjgB3bMsHMS5omTX++r1MIZcAwjBw4oAUGYPxSBuAC1CpKZ3DAne/C38sdqBT0ftDiBV2JE1QBXRjTFNQVzXRsJLvpwpg+dfFDRJ8xdZFEVjUet1JRipOgb0y0chIV+d1HwAxoI3kGtN9Gs+w+AlKmz4Ct2xfZfQTMgDZmQBszoI0Z0MYMaGMGtJHcB9ZYui9L28XsPgJmQBszoI0Z0MYMaCM18Ah1idSQC3Vy0mONC/7HU/eyYA4ccAtztxnn/aDmt4SeJPF3LmkA/PFp8KHOJbzH73xx8YbxbzwBKRlkY+tdNPsAAAAASUVORK5CYII=");
            }
        }

        /// <summary>
        /// DeleteDisabled has its own literal and is not derived from Delete at run time, so
        /// editing one image leaves the other as it was. Keeping the two visually consistent is a
        /// manual step.
        /// </summary>
        public static Image DeleteDisabled
        {
            // The literal is converted only when this getter runs. A string that FromBase64String
            // cannot handle therefore shows up at the first read of DeleteDisabled, not when the
            // class is first used, and only code paths that read this property see the failure.
            get
            {
                // The same compile-time string is passed on every read, so any difference between
                // two images obtained from this property can only come from FromBase64String.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAGfSURBVGiB7ZlBTsMwEEXfJahYNKsKcRRgwUHovRASqthR7kEXnAGkSrSbllVZxBEByUkm+WNHIl/yIlY8/s9xxpYNkyZNUqgAVsAeOLWUPfAEXBriz4A7od9fKoAt7cb/li0w7xB/BmxCm6XYO1CO/Al47mhoDqxDm8eWd+vmN+FZrmradDFfqQhtdg3vyMxbp0bf8gXchj7PgNdQ/wac9zWfCsDNfB0gheTmIR2Ai3lIAxD7YW8Uwb0BYiN/BRwUHeT4YSvzkoHLaV7+5WNBrfXu0yYmBUDTCnuMxJGpD8Cx9ty2PXDPeFYA6wo7OoAqj3fdmI0OAGyL1OgArNlmVAB9sk1WAEW2yQagyjbZAFTZJhsAaLJNNgBVtskCoMw2SQAs2aZPfFcA19MDEgBYs41V7gDgeHpAAgBP8+AM4G0eHAFSmAcngFTmwQEgpXkQA7ge90UkA4iZv6bc21guM7qquvT4HBqoaZG6D/Xr0KFKBfASYq+GBlsSX2EXwDs/n1pdtsDFUAAorzRj24MF8AB8CI3vKEdeYn7SpP+kbwQYrhfmSis+AAAAAElFTkSuQmCC");
            }
        }

        /// <summary>
        /// Add follows the same shape as the other properties: a get-only static property with one
        /// literal and no backing field.
        /// </summary>
        public static Image Add
        {
            get
            {
                // Code that reads Add repeatedly, for example once per row of a list, makes one
                // FromBase64String call per read. Storing the result once in the caller avoids the
                // repeated conversion if that cost matters.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAABdSURBVGiB7dcxCsAgEEVBzf3vHJvU0WbzWTIDdrL4sNExAKDO/awyV+XwLwhIE5AmIE1AmoA0AWntA+bBntLn8IHXM7a/gWo+NDsC0gSkCUgTkCYgTUBa+wAA/m0BJE8FOILaoEUAAAAASUVORK5CYII=");
            }
        }

        /// <summary>
        /// Nothing here checks the result before returning it. Whatever FromBase64String produces
        /// for this literal, including a null if it ever returned one, reaches the caller as is.
        /// </summary>
        public static Image Flash
        {
            get
            {
                // Because the literal sits inline in the return statement, there is no named
                // constant to reuse. Another property that wanted the same image would need to
                // read Flash or copy the string.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAJJSURBVGiB7dm7axRRGIbxX+KdgEYFG1GrFEZRWysVUqpYSKzSiYhWMXbqfyB4AS9dQAuxsBIEjSAWNjZiIQjeYiFqIwYNxOtYnFlmdlB3dhL27MA+cNjlsDP7zOzwvec7S48eDfqrHLRooS0qsg3LMBNbpApDmIwtUZUNmMaeyB6VWIfneBxbpAqDeIIEByO7tM0AHgnyr3RPISnFCjwQ5BMcjavTHktwWyb/UbigWtCPGzL5BKeiGrVBH65qlv+KtTGl2uGsID2L1+n781GN2uCMIPwNR/A9HZtiSpXluCD/E6PCXU9wLaZUWcbwC79xGGvwRbiAHRG9SnEAPwTZiXSu8SjdiSVVlhHMCbKn07nleJ/O7Y6jVY6dssfkQm7+WDrX1Yu27fgkiE4KtZ+wznmhOQNajYfCr9YxhvAh/fJbmhdnoy1ki+MZVndKnKwhSXBXaAvboQ/X0+PfYeNCyrWi0ZAkwvJ4oMI5zqXHzwiPYcfINyRlx97COU7KUnqkI9Yp+Yak7HipedvkkCzoxjolXoUp4QLGc3O7ZFlxIoZUWTYLd3hWVlm2yMrtpUhepbmsWXQ93qZzN1XciesUg7JU3oqVeCpSUFVhQpYNS3FfpKCqQr+wXZJgn4hBVZX9gvAbYVEXJajmwz1Bejp9ndPly+g8w0LpbARY1wdVkSuaE3j8/x/vLvKlsxZBVaRROmsRVEXypbMWQVWkUTprEVR/Y0qNgqrIMD6rUVAVuajDHVWe+f69s0pozLt+x+1fLI4t0KPHPPkDWrvCZnd+b8AAAAAASUVORK5CYII=");
            }
        }

        /// <summary>
        /// AlertError is independent of the two warning images below. Reading one never triggers
        /// conversion of another, so each image's cost is paid only by code that actually asks for
        /// it.
        /// </summary>
        public static Image AlertError
        {
            get
            {
                // Replacing this image means replacing the whole literal. Any change to the text
                // alters what FromBase64String receives, so partial edits inside the string are
                // not meaningful.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAF4SURBVGiB7ZkxTsNAEEUfiIYDEEGNOAMFB8hROA4FHXfhEgSRDtEScQAQElBkoziSx4l3/8zKaL9k2c3++S9Zr9djaGpqytUZ8AT8Fh5L4CI4uyx8FYhu+CVwLvRyh1CGtzzdIDzCW95yCM/wVg0ZRER4q1YxRGR4q2Y2RI3wVu3REDXDWxkOhlCFn7N9UM0zPbIgFmnAAphlFgYNAClDN9NebYqWhAcdACnLxmtHxwODVoVFlTKzDAFMQg1gQF/GtVSeAN15++5VJAogdEHoXa4ydAR8p0PxQ/XmOhEYDxX8SOcfryKeALCe+4p/05Q3wIqJA7w4+/dKdROrNXovNAl5TqFT4Jb1CvQAfDrW2pFqO33f8bor9Bq1nX5O50fKIC4711cFPrOUBbbZ9g5QvJXdAG/AK3Cd6ZGdJbxneUCG0e/mNSFkXZEaEPKWTiSEWz8qAsK9meYJEdYJ9IAIb2MqIar1YD0+8oU3kJWfWWt0v5ua/oX+ABpD7HXyNqZMAAAAAElFTkSuQmCC");
            }
        }

        /// <summary>
        /// AlertWarning and AlertWarningFilled are separate properties with separate literals.
        /// Choosing between them is done by reading the other property, not by a flag or parameter
        /// on either one.
        /// </summary>
        public static Image AlertWarning
        {
            get
            {
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAALRSURBVGiB7ZhLiE1xHMc/13jMncjrkpA0UkbJQnlETEOm2LCgRDELsyFRYmEWbGwoVzIWbFhQxsJIMx4LJQuNMFJTUjNEXnnm7eJa/H7TuWbu+Z/zP3POPVfOp07dfs/v79x7zu+cCwkJCVGyGlgVt4igDAa6gAfAkJi1BGIrkNdjS8xarBkBvMAZ4BUwMlZFluxHhF/XI6+2f4JJwGfgN7AAmKufvwJTYtTlm1PIGT9dYDujtpOxKLJgNvAL+A5MK7BPBb6pb07pZfnnKnKmDxTxHVTftZIqsmAlIvAtMKaIfxTwWmNWlFCXLyqA+4i47Ya4HRrThSy6sqEREdYNDDPEDQUeauzmEujyxXDgGSJqTYG9HmeR1RfY16rtJbLwYmcfIugmkCqwuw0AcEPte0ugz8hE4BMiZlEfn2mA+chy+wJMjlijkROIwJYiPtMAAOfUdzwydR7UADngBzC9iN9rgGpk4f0EZkWk0Ug7Ii7r4vcaAOCw+ttCV+fBMm38Hsi4xNTiDFDrEpPRGnmtWRIGAbe16S5D3EycAWoMcbs1plNrR84mbfgESBviMjgDjDXEVQKPNG5jKAoNpIHH2my9R2wKuchzeJ/ZDVrzKVA1QI1GmrTRHR+iAJ4jW9qLFHBLa+8JrM6DccAHbbLUZ04ncNdn7BKt/RGYYK3OB83aoNUi5wpw2SL+gvY4apHjixk4v2fTHaUvWdz3RDF6l2NOe4ZGK3JmmsMs6sIx7XU+rIKLifi32YfxONda3UCLpYAOLdZkmZtG3s62Ifd6G3rvdh38/YhuzTqC35+P4CyyQ5a5VdozrxoCUQn0aJGGAPltOANcDJDfoLk92H+DAOzUAveQl3ZbFiKPCN3AvAD5Fdo7r1qsGA280eTlAZqHRZ1qeIf5eaofWU1sj0CULZewvI6qkb8B82V2uL359aOlDMS6HWf9DJCQkJCQ8P/wB6pIBuSQXaCwAAAAAElFTkSuQmCC");
            }
        }

        /// <summary>
        /// Like its sibling, this getter keeps no state, so reading AlertWarningFilled and then
        /// AlertWarning in either order gives the same results as reading them alone.
        /// </summary>
        public static Image AlertWarningFilled
        {
            get
            {
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAInSURBVGiB7di9axRBGMfxj0kEo1ERMfiGoiBoIRHsLSSN2miZShttFBSMlYpoodgk+idoqY12AYs0FhIQBDFgFQQRXxFRoxjjWdwtOZJcbmbnzj1wv/Crbp6Z78Pc7uwuJSUl7eQYjhYtkZceTOIllhfskoszqNRyumCXaFbjrbkG3mNtoUaR3DAnn+V6oUYRbMF3Cxv4gW0FegVz10L5LHcK9ApiALMaNzCL/YXZBfBIY/ks44XZNeGI5vJZDhfk2JBuPBfewKTqQdcxnBIun+VkIaaL0Ic3FgqO1Y0ZW+T3d6oHXhJdqRPgAjblqOvH+Rasn8RmfLP4X6TZDlQwja0pAqk7cA2rEup7cSXRITd7MKPxRRqyAxX8xt68Eik7MKI1t8Ju3GzBPFEMijtxxwPGD/4jd114GiD0oq5mMmD8M625KzblRIBMBR/qaj4G1hxvt3wvXgXK/FG9Rnos/YRan9dY2c4GLgWKZNmoesjF1Fxsl/wGfImUGcC+yJqvtcaDiLlormJNxHiqjwv9kTV9uBxZ05Tdlj60GuVsLbF1M7U1W8bDHBKpedAq+QMFyGc5mCq/DBM5F5/GKG6rflLJM8dEzSE3QzkXrqh+Wsw4lzDPUF75FZhKWPhQ3VwxL/zzM1VziWY4YdEKHmM7duBJ4lzDsfLr8Clx0VbmM9bHNHCrA6TnZzRUfid+doDw/PzCrpAG7neAbKPcC2mgpKSkpOT/4S9C4WQHEU4bdAAAAABJRU5ErkJggg==");
            }
        }

        /// <summary>
        /// AddFrame, AbortFrame and SubtractFrame are unrelated at run time despite the shared
        /// suffix. None refers to another, and changing one literal does not affect the others.
        /// </summary>
        public static Image AddFrame
        {
            get
            {
                // The property name is what callers bind to, while the literal is private to the
                // getter. The image can be swapped freely, but renaming the property breaks every
                // reader.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAANOSURBVGiB7dlNjxVFFAbg546jCYka8epChrjVUTYqmXEETNR/YIjBj60JJvwMla1E/FprUFkRWE0UXegOZw9GVHQiirpRIpiMXBdVlb5zb5N0V9WMEOdNOnVzq8/H23X69KlTbGEL/28MKumZwQKexmN4ADtwe5y/jJ9wFiv4DGdwrZL9bOzEYaxi1PP6Ea9jbtO9xhDv4O8xh77BW3gej8R7bo3XMP73At7G+TG5q1Hu7s1y/gB+i8bXcAxP9NQxwB58GHWM8Cueq+fmNGaFp56e3LIQ66WYx6djeo9GW1WxDaeigb/wcm0DOIgr0cbJaLMKZjXOX8LuWopbsCCEUiJRZSVS2FzCgz1lU1j0wbyGxJs9ZadwQBM2OU8+hwAsasJpf4Y8QupL2SY35nMJwCuald+eoyCFznKmA5QRgNMyQ2mn8JFaU5YqSwk8FH24KpQmnXE4Gj5WYJxyAvBx1PFaV4EZ/BCFlgqN1yCwL+pYxS1dBB7X1Dal1WoNAgN8F/UsTE7OtAg8E8flCsZrYDyRPDU52Ubg0Th+uVEeZeCLOE59i9oIpKxzdsPc6Y/kS6eM+LuwbMMKhmu8A3CvpuReh7ZiKW0D/7yOQznoKzeZPP6I4x2TN7aF0E2FNgKX4zjFVngyfa5SuYQ74zgVFW0ELsbx/pa5/wrJl4uTE20EzsVxfsPc6Y/ky7nJiTYCK3Hcu2Hu9Me+OJ7pcvOikDXOu3FKie+jnk6bqvFibk+h8RoEnow6LmiJmLYQuoYP4u9DhcZrIPnwvh6tyDlhE7Gm7GUuXYFd+EfYH/fa0BDafSN8UuBACYEBPo/yR3IUDDXtjYOZTpQQOBRlf5G5qSf0KkfCEk5tJjogl8CSEMIjPJshvw5HNZVg3/chh8DDmnbOGz1lWzErtPkSicUaSq+DJY3zJ3TcA3fBNg2JK0LTqSYGQsynsDmhYnM3YVZoMKWwOC30bUqxS5NtUsap9uTbsF/IDCMhR38k1E19yo6BUN8cjzpG+FmFF7YrtgurkZZ8hG/xLl4UDvqGuC1e98T/XsJ7mjZJCskjuGuznB/HDqFjlmqnPtcFvIr7Shyoecy62/pj1jnrj1lX8TW+Eo5ZV9wAx6xb2MLNjn8BVSj6ikwhoU0AAAAASUVORK5CYII=");
            }
        }

        /// <summary>
        /// A new instance of IxdalinIcons is never needed to reach AbortFrame; because the class is
        /// sealed, no subclass can add to or replace this property either.
        /// </summary>
        public static Image AbortFrame
        {
            get
            {
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAANUSURBVGiB7ZnPThRBEMZ/iyuGxIO4ShS4K8qFSEBEPfgIhhj+XU3QeNZErwpXjYD6AqIYE6InougDKBc10RgRUWIU9WYEE3Q8VHVmgV2mu6d3A3G/ZC67X31V3V3TU9UNFVTwfyMTSKcKaANOAIeAfUA9sF3//wl8Bt4A08AT4BnwN5B/bzQCQ8A8EDk+n4BBoKHsUQM54AbwOy+gd8AI0AO0KGerPjn9rRcYBWby7JbUbme5gu8GvqvzZeA2cMRRIwN0AmOqEQHfgFPhwlyLLDLrZuYmkVxPiybgcZ7usPoKihrgoTr4BZwO7QAYABbVxwP1GQRZ4uAXgNZQwgXQhqSSGUSQlTBpswDsDyGYgCbiQVxPK9ZNnDalnPnVaCdOpy5fkRzxblOKnE/CGeKVr/URMKkzmeCkzkdcUacaxTCFZyo1Ih+pZYpvlWdV/CV+g6hT20i1CuGAxrCElCbWGFLh25YBuA7Cxfau8q7YilcBH9WoI4G7G3ih3NfAXgv91TZ7EvjHlDsPbLHQ5zBxbWNTrbrMps+qZYBZtWmz4HNJySM2ZIXNSrjOfD5uqt0FG/J9Jfc4OID1ZzfN+wLQp7b3bMivlNzi6AQKB5o2eJAmKUJWMBE/lJzzcARrA04bPEj6mZI7EaZJqfZ0ZhyafPfJ+dXYRtz8rEBVClFXhOq/E7HpU2jTv8RmG+11dFLKbbQfh230opJHHRzYfKR8yg6DW2p33obcruQZNk4p8UFtrJqq/GKuM4HrUx64rsRx5c7hsGsOqtHYOpxyldPjyrvsoE8D8tFYRprsQihHQ9MM/EH6Y6eGBqQajYBH63BK2VJmgKcawzUf8Rzx8caAj0BKnFPfX/Fs6kHOKiNkCa2aiUDoQFI4Ak6mFRsm/owXex9C4iDxcc7VEIJZ5JjPDKI9hGgRdBAHP4FlD2yDGuJBLLL+WY4PMkjOm7SZIODhrkEWOWAyNf4Ucm6TFs3Eu43ZcYLNfCF0ITtDhOzRd4CjuNX7GeS4ZFw1IuALAV5YW9Qiq2GWPALeI6cHfUj5m0O6umpgl/7WjxRms3l2i8is7yhX8PmoR07MTO3k8swh5YFLVboGIa9ZW1l5zdrAymvWeeAt8By5Zp1mA1yzVlDBZsc/83RE6VHXXh8AAAAASUVORK5CYII=");
            }
        }

        /// <summary>
        /// DragDrop has the same get-only, static form. Its image is produced on demand and not
        /// kept by this class.
        /// </summary>
        public static Image DragDrop
        {
            get
            {
                // Exceptions raised while converting this literal are not caught here. They
                // propagate to whichever caller read DragDrop.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAD1SURBVGiB7ZhNDoIwEIUfxitI4omMCw+ix9WFR0FXuBAS09gf2pkODe9L2JAyw9dHm1CAEELIlukSxoyGvaPsJIpYsl8wVmTGIJxo8wlQwBoKWEMBa6QFrgD6hc+MzuXeLya10G0a90BYwvei5gIHAPdp7BPAsbBedQEgTWLVAkBcQuzFUslp2OO7Fv6tiVdGvSJyZ8yXxAnAoNhXtJAvibNyX9FCuWtiNQJAWKKaQM71BnCJSKjvSiUCKRLVt9VS3IWt/glp8JtEkcCSU4kYczPf6YXKbDb/PyCJyTfLBBRJSrT5BDR2oZlO6H6Q5hMghBCybT5ewJaPqJe7DgAAAABJRU5ErkJggg==");
            }
        }

        /// <summary>
        /// Replace is read like the others. Calling it twice yields two calls to FromBase64String
        /// and, unless that method caches, two separate Image objects.
        /// </summary>
        public static Image Replace
        {
            get
            {
                // The literal is passed exactly as written, with no trimming or prefix handling in
                // this getter. Any such handling, if needed, would have to happen inside
                // FromBase64String.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAGySURBVGiB7Zi9SgNBEMd/J0L8KMWglZX2tqI2foDa+gKW+gCpxEoFsfERfAp7rcXCCFZWIqZJK4iEs9g5Eo4j7m529gLuD5YcucnM/Pd2Z28CiUQikfjPZBY2uaLvkZmIEUSTSQdb2xn1fWJeuAjw5QvoAu/AA3Ann9HIcZvVsn1eMZ6A7VAJuibkaj8LLAM7wBXQkfs94JIIm31UAWUawCnwI3bn/qmFScjXfp++CNXlpCUAoCW2bRSXkqaABvAh9muOeQH1H2TfwK1cH/o4qFvAMfAm16tAU74LSlUdtxl/cSJ2xRLqYvZCLvfGXsA88Fzxu1dgIaQATcoioiXflBHKV1tGKJ/RA4ackKFUPfLFGIFDMGzT2YjQKgbWFGWvjSl5gyXQpuzVLgDMIdME7sX5EfYHj+YriTM3uL8Kj5WAdXH+CUwrJaQqIANeJEBLKSFVAWBaxBzTlBwoJKQuAOCCvogzYCpgQlEEZJjGvCfBOsA1sAusYBp634SiCCjYAh4HglbVcRUBofvQDWAP2ASWgDlgZiAhl5iu9uqoPIEYfy2WCbqu6+6JE4lEIpEYiV9HOdS/lBY0/wAAAABJRU5ErkJggg==");
            }
        }

        /// <summary>
        /// SubtractFrame shares no code with AddFrame beyond the common call. Their literals are
        /// maintained independently.
        /// </summary>
        public static Image SubtractFrame
        {
            get
            {
                // The result is returned without resizing or cloning here. Callers get the image
                // in whatever form FromBase64String builds from this string.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAMtSURBVGiB7ZlNTxRBEIafxdWERI24ehCIV0W5qARExET9B4YY/LiaYMLPULlKxK+zBj9ORE9E0YPekDsYUVEiinpRIpgg46Gq08tsG3pmexaI+yST3mxvV781U9NbXQ1Vqvzf5ALZqQFagRPAIWAPUA9s1v454BMwDowBz4BRYCnQ/KlpBPqAaSBKeH0ErgANFVcNFICbwO8iQW+A68AZ4ID+ZqNeBf3uLHADmCwat6DjtldKfDfwTSdfBAaBIwlt5IAO4J7aiICvwOlwMkvJI3fd3LlhJNbLpQl4WmR3QOcKSi3wWCf4BVwIPQHQA8zrHI90ziDkseJngZZQhh20IqFknAjyJEzYzAJ7QxhcgSasE9fKNdaNDZss73ycNmw4daU1UsCuNlnE/EpcxD75ujQGTOgMBxSVlBFShlIj8ie1SJilMi37VMMCkpp404d4PpiBqKQ8QLRc9h1QA3zQQe0ZiUpCJ6JlGtjgM+AwNrcJla2WQw54h2hqjXfWOAac1HZYB602xQvJ8Xiny4GD2r7MSlEKXmhb8l/kcsCsOuOZyUmO0eK1In5HHlshMznJ2YlNuZfhSpbMNvCno69S70R88fih7Zb4D10htK5wOTCnbYm3yJ2pxBVnq7YlUeFyYEbb3Y6+1cJomYl3uByY0LYpMznJMVom4h0uB8a0PZqZnOR0ajvq8+M2ZLWZZO2kEu8RTV6bquJkriMzWf4cQ7RM4YgYVwgtAXf1c292urwxGu6QoBTZgGwiFlndl7kZ+IPsjxNtaEDKfRHwJLAoX3LAc9XQn8ZAAVve6Amny5tenfsLKTf1ILXKCHmEJZuJDGlHQjgCTpVrbACbCVbifdiPLedcDWEwj5T5jBNtIYz+g3as+CE898A+1GKdmEeKTiHJITFvwmaIgMVdQx4pMJky+AhStymXZuxqY1acYHfeRReyMkTIGn0fyZuSpB05JL95qDYi4DMBXlhf6pCnYR55BLwFbgHnkIO+ArBJrx363XngNrZMYkKyH9hWKfHF1CMVM5M7JbmmgEvArnIEhDxmbWH5MWsDy49Zp4HXwCvkmHWMNXDMWqXKeucv4zbZrYsiJf4AAAAASUVORK5CYII=");
            }
        }

        /// <summary>
        /// Denied is, like every property here, thread-agnostic at this level: the class holds no
        /// mutable fields that concurrent reads could disturb.
        /// </summary>
        public static Image Denied
        {
            get
            {
                // Whatever thread-safety the returned image has comes from FromBase64String and
                // from Image itself, not from this getter.
                return
                    FromBase64String(
                        "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAANcSURBVGiB7ZlNTxRBEIafxUVD4kFkOQjc/SImfKhgggf8B4RIUK/e/Ad7VbmKIsQ/wAFjgnogHPy4IweIBzEkQjBGRW9GNKLroaozvess2z3TO9G4TzKZZKa76p3pmu7qGmjQ4P8mF8hOE3AGGAb6gKNAB3BQ738B3gGvgGXgKbAE/ArkPzFdwASwBZQ8jy3gJtCZuWqgDZgGvluC1oG7wDjQo22a9SjotUvaZsPq902vHc5K/Biwrc53gVngnKeNHDAELBA9yDZwMZzMP8kjb904XERiPS0DwDPL7pT6CkoL8FgdfAWuBrbfBBSBH+rjkfoMQp5I/EegP5ThGEaIRuIhgUZihkj8sRAGq1AAViifqe6kNTpGFDb1fPO2+BVkJEw4jSY12kY024SOeZtK8QW9XtRrH4DWJIbNjLOYXmNVqokH+bDN7HTb13AXssDsEmaqjGMv8YYBvb+DpCbOTGjH2XQaq+Ii3mAWuxuuxpuIchvfFdYFH/EA57XtpmqriRm2dcJlqwZf8aiGDe1zuvJm3BMN63lRO4WiHXgCnAJWgQvAJ4d+JSSMbG178kA7jftrrEqSN29zWfved2n8Uhv3eDqpRlrxAL3af9Wl8Wdt3JbAUSUhxKNaTMpdE7NJ2Z/QmaGdMOJRLWbzUxPzAM0pHIYUD3AAjwdIG0KhwsamHY8QSvMR10M8SKUj9iOOWwfW9HzC00mBZPO8C8f1vFZ5I+4BlvXsk0YkXaRcGdLzkkvjs8hwbeCWStQrbAx2KuG0qbKTuaEabestHtXglcyBVMzsHCSOLMQDzKmP6z6dOpE5t4Rkp5VkJb4b+EmCDQ1Iua+EbOvsoctKfI5oSzmZxIC9qS/qtazEA1wj5aYepFZZQkocI2QnfpAohEfSGpuivNhUb/EnkTWkBNwKYTCP1CrNA6R+I3swSCR+HtgXynALUqs04VTEY052IIfEvAmbeQIWdw15pFZpRuI58VOsL92Ul9cnCfjm4xhFZgbjcAFZLX0qGOYHxxwyz5eA99Q3PMtoRcp9ZshN7jSNbMB7kQ+9GdlNFZCU+ApwD3hj9dtB3vqhrMTbdCAVs03KZyqXYxNJD46kERDyN2sfUrfpR+qpnZT/Zn0LvAZeIL9Zl/kLfrM2aPCv8xvHgy9ZsegC2AAAAABJRU5ErkJggg==");
            }
        }

        /// <summary>
        /// A new image is added by writing another get-only static Image property whose getter
        /// returns FromBase64String of its own literal. This matches the shape each property in the
        /// class uses.
        /// </summary>
        public static Image KeyboardDelete
        {
            get
            {
                // The literal here is indented differently from the others, which has no effect:
                // only the string's content reaches FromBase64String.
                return
                    FromBase64String(
                       "iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAYAAABXAvmHAAAABHNCSVQICAgIfAhkiAAAAAlwSFlzAAADsQAAA7EB9YPtSQAAABl0RVh0U29mdHdhcmUAd3d3Lmlua3NjYXBlLm9yZ5vuPBoAAAJXSURBVGiB7Zg/aBRBFMZ/uWiCRSwEw/mXB4JgoWAliCAIVoLWklZTioKNha1YWQi2YqtgE66wsQiCgqURbKzERlAT/INJRNdiXsh67u7NezNo1PnBcgc33zfvm9uZnVkoFAqFwv/MmFN3AJgHNmWsJZZtqQY94BFQ/aHrJzwjOAscA5aB08B7h4eVncBcDqM+sEgYiSs5DCMRWv4BK/fV5BmwOdXMgJAhwCk1+AYcTa/JhJAYYCvwWg1ujuhoAEx7O1LtQL3qvkkBbqn4FTDV0W6g7RbwhZhWbaVeawgJAY4QbpsKODOi7XbC/KiAF8AOQz/D2n7tN8EZYAJ4rsK7zkJiQnQVDwkBrqpoCdhl0FlCjCoenAH2A19UdM4ibCmsKURM8eAIMAY8VME8/j1TV4jY4sER4Lw2XiZs3FJoCmEpHowB+oT9TUWYAzmoL48LQ99jllvBEOAe6yMzaa+1lfqox478GkJLgF5D4wn9XAG+W6s04p1bnewBPhDSXs7k+VtvIYAL2vgzsM9W6y80TVjrw04wBugBj1XwwFpxja7VxhJCcDzIDgKrKpqxCFsKbJqwsSEE51bimoreamexWNb5mBCCM8CkmlbAnUiN9SHVpBkOISRsp48TltMKOGksJHadb9LWQwiJB5rbKn4JbOlotyEPNBBeJr1Rg+sd7YQNeqQEOKsGX4HDKUYOhEyvVebU5CkwnmpmQMgUYC/wUY0uppoZEFoCeDZTl4AbwCfgBPAupbJIdhMOVpBhA9gDnpD3ha3lysIh1rcZf2WAQqFQKPwb/ADaojqRdoc4qAAAAABJRU5ErkJggg==");
            }
        }
    }
}
