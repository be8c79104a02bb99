/*
 * Turns a bound value into a WPF image. A null or empty value shows the embedded fallback image. A
 * path to an existing file, or an http or https address, is loaded directly from that location.
 * Any other text is decoded as Base64 image bytes into memory and frozen before it is returned.
 * Failures of file loading and Base64 decoding are swallowed and give null, and so do non-string
 * values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using dnView.Extensions;

namespace dnView.Converters
{
    /// <summary>
    /// Declared as converting any object, but only strings and null can produce an image; other
    /// types fall through to null.
    /// </summary>
    [ValueConversion(typeof(object), typeof(BitmapImage))]
    public class BitmapImageConverter : ConverterMarkupExtension<BitmapImageConverter>
    {
        /// <summary>
        /// Base64 text of the image shown for a null or empty value. It goes through the same
        /// decode path below as any bound Base64 string.
        /// </summary>
        private const string NO_IMAGE = "iVBORw0KGgoAAAANSUhEUgAAAMQAAADECAYAAADApo5rAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsQAAA7EAZUrDhsAABM5SURBVHhe7Z0LsJVTG8dX5ZZ7Il1EpHJJLoeokJDkWphxKWNknEyYcRvGGDMGZcxQGjLMhCEpjJHJpaJRieQWISVCI7nmfr/09Vvf+55WZ7/r3XufTqe91/r/Zvacfd59Oq1nnfVfz7OedWtWW1u72gghLM2Tr0KINUgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjhIEEI4SBBCOEgQQjg0q62tXZ28FxuI1atXm3///df8999/63zlOe9dmjdvbpo1a2ZatGhh37tfeS42LBLEBoCGnorgr7/+sg26Xbt2ZocddjC77LKLfc/Xli1bmjZt2tSJgp/7+uuvze+//24+//xzs3LlSvt11apV9j2/b/PNN68ThwTS+EgQjQyN9o8//rCNvWPHjqZnz55mv/32sw1/0003TX6qPP7++28rlMWLF5u5c+dakSCaLbbYwopDNB4SRCNBo/31119N69atzcknn2wOP/xws8022ySfNi4///yzFcbUqVPNd999Z7baaqsGi02siwSxHqRh0U8//WS9wJlnnmm6deuWfNo0LFmyxDz66KPm3XffNdtuu63GGuuJBNFAiPsJWzp06GCGDBlievTokXyycVi4cKGZOHGiWbFihQ3XGI+I8pEgGsA///xjQ6TBgwebQYMGVUyPjMeaMmWKefLJJ20ItckmmySfiFJRN1IGNLjffvvNNrQxY8ZYQVRSeEJZKBNlo4yUlTKL0pGHKBFCJBpYnz59zIgRI5Kn5fHpp5+a5cuXm6VLl9pMEQNiskd4G6BXJxvFwJy0bJcuXcyuu+5qOnXqZD8vl7vvvtu8/PLLZsstt1QIVSISRAkgBlKpp59+ug2RSoXemcb/yiuvmHnz5tlQ688//7QDX140Ul6pl+Hn+b94MVhP5x3o7Xv16mV69+5tRVKOVyKEeuKJJ2yKVqIojgRRBBrnL7/8YoYPH26OOuqo5Glxpk+fbmbPnm09Ag1xs802sw05fZUCAklfTPBRFjxG3759zYABA5KfKs6sWbPMvffea7beemuJoggtampqbkjei3qkYiCLdNxxxyVP83n99dfNqFGjrEegEdPDEwqlnqCc3j39ef4tv4MXcxD8Hy+++KINr8hyFYOQCw/x5ptv2t9RThliQ4LwQK+MGIYNG2YGDhyYPPXDWGDkyJHm6aeftiFOmvpszMaXigORMe5AFAsWLLBzIEzO5dG1a1ez3Xbbmfnz59d5K1GIBJEBYmDW+ZRTTjGnnnpq8tQPA1e8AoNuGmZThCX8H/T6P/74o5k2bZpdJ1Vs8N25c2c7jnnvvffkKTxIEBkQ6tCjXnzxxckTPxMmTDCPPPKIzeQ09Sxx6jHwSPT8CHL//fdPPs2me/fuZtGiRebbb7+1/06si0ZY9WDcQCbo+uuvT574GTt2rHnuuefqBqsbo8dNRYFnoiyUqRjYho3YKtZFgnAgVGI5xmWXXZY88XP11VfbwS1iqITQgzJQFspE2YqBjdiKzWItEoQDvSYD1EMPPTR5ks24cePs/gTCpEoQQwploUyUjTLmgY3Yis1iLRJEAuED2ZfzzjsveZINWSSWXpNFqiQxpFAmykYZKWse2IrNCp3WIkEk0FPSa7Zt2zZ5UgizzpMnT66YMMkHZaOMlJUy+8BWbJaXWIsEsQZ6SBrR0KFDkyfZjB492s4BNEVadX2hjJSVMueBzdguL/F/JIg1kGbt16+fzev7GD9+vJ2bqKYtm5SVMlN2H9jMkhTqQEgQdZml/v37J08KYfJr5syZtvFUcqhUH8pKmSk7Nvg46aSTlHFKiF4QrCjdeeedc9cETZo0qWqXO1Bmyo4NPnbaaSdbB9RF7EQtCHpEQoW85Rn0rHPmzLHxeLVC2bEhz0tQB9RF7F4iekHQWPbZZ5/kSSEzZsxo8iUZjQ1lxwZs8UEdUBcSRMTwx2ciq3379smTdeHzN954w4Yc1Q42YIuvwVMH1IUEETEsod53332T7wr57LPP7KxvNWWWfGADtmCTD+oi3c4aK9ELoqamJvmukLfeesv2mNUcLqVgA7Zgkw/qQoKIFBoHy5/JsPh455137L6BUMAWbPJBpomfiTlsilYQzMyyg4zT7nywC64aZqVLBVuwyQfLPTh+M+ZZ66g9BINIGkEWHBFDXj6EcCkFW7AJ27KgLthXIQ8RIfzRSTP6QqKvvvrKxtOhCQKbsC0L6iL21GvUgvB5B2A7Zogzt9iEbT6oEwkiUvJ6f457CTVkwjYfIdnbEKIWRF5PSMMIsXEUsytm7wDyEB5oGCE2jmJ2hdgJlEPUguCMIh/bb7+9nacISRTYgk3Y5iOvTmIgWkHQE+YNLknJhjQHkYJN2OaDOonZS0QtCPYS+/YTM4PNgrjQPAQ2+Wbn0/qQICKEnpLtlbyy4GhIFsSFJghswrYsOMuW+gjRM5ZK1B6CDTM//PBD8qQQLi0JaS4CW7DJB4LgAkl5iAjhj06PyZJoHwcccEBQqz+xBZt8cKtRegJJrMTrG9dQbPUnJ9uRlQlhsRs2YAs2+QhtdW9DiFoQNBDud/bRsWNHe/hACGETNmALNvngmHzqJGaiFgShARvruQzRx5FHHhnEyXbYgC0+2EkXe4YJohcEcXVe2HTEEUfYFaDVHDZRdmzAFh9vv/12cKt7G0L0giAvz70KPpjE4ireavYSlB0b8ibkqAPqQoKIHPLyq1atMsuWLUueFHLBBRfYGLwavQRlpuzY4APbqYMQDlNYX6IXBNBzPvvss8l32Zxxxhn2rupqmqijrJSZsueB7XneIyYkiDUQKrz66qv23jUfgwcPtlmaapqXoKyUmbL7wGZspw6EBGEhbiZceOyxx5In2XAJI71uNaRhKSNlLXZxJDZje+xjhxQJIoEsDD3lxx9/nDwphBz+iBEj7I6zSg6dKBtlpKx58w7Yis3YLv6PBJGQeon7778/eZJNz549zdlnn12xokjFQBkpax7YKu+wLhKEA8sWli9fXvRutkGDBtnGxt6BShIFZaFMlI0y5oGN2Br7Uo36SBAO9JRcMPLwww/bC0TyuPzyy82xxx5rV8xWQjqWMlAWykTZ8sA2bKy2C2CaghY1NTU3JO/FGtLQ6aWXXjLHH398boNh5Sh7C4jD09CjqRsYXoEBNPsYLrzwQnPaaacln2TDz1911VX2a+zrlrKQh8iAhsJE1Z133pk88XPMMceYW265xYYe5Pyb0lvwf/F/8n9TBspSDGzCNokhG3mIDOjlaTCffPKJbXA9evRIPsmGTfs0xm+++abuuHk8xoaEOQZeXKt77bXX5h7anDJx4kQza9YsOwnX1J6sWpAgPNBg6HkXLVpUkij4WQaz7DdgGTXHRSIKtmM2VuMjzEEE7GrjpG5CH8K6UgbGiIEZac5ulRj8NKutrQ1n0/AGgEbINlPuYBsyZEjytDgIiQVzCxYssL+DXD/iKEcg/DvCIl7p0uwDDzzQDBw4MPcasPoghqeeesp6MokhHwmiBGiYZGYOO+ywojO/9WFOYP78+XaQzqnbxO+IIvUerkBcAaSLCRm0t27d2i7dJjziuPpyGDdunB30t2zZUmIoAQmiRGishE5dunQxV1xxhQ09ygVPw9qhjz76yO5fRiDc15CujyL0adOmjRUAhwHsueeeZscdd8w9WMwHWafRo0ebpUuXKr1aBhJEGSAKQhd69+uuu8507tw5+aSyYEnGyJEjrZchVJMYSkeD6jKgYaXpyqlTp9qBc3qdbSXAMTL33HOPGT9+vM0kacNP+UgQZYKXAMIbwpGFCxfaMKpVq1b2+caCstx88812ME+IlU4UivJQyFQGiIFDCYBwicxT165dbYxeCXz//ff2LupnnnmmbvKtlJSsWIsEUQLp2IGFc2Sa2IG22267JZ9WJqR7SbeygI9bgSSM0pAgckAIHA9PbN63b19z7rnn5t5aWoksWbLEPPDAA/aoHYSxoWfQqx0JwgMZGrwCnmDYsGFmjz32SD5ZP/idpG+Z1yDdyvs01keAhF/05qR10/eNAUs2Hn/8cTvLrTkJPxJEBowTaDCERieccELytHyYWGOegQHv+++/b9/jbYoJgtif3pz3TMSxTokZ6t13393OUTS0MTNJOGHCBDNv3jz7u5kUFOsiQTjQIJnQYjLsxhtvtBe7lwsegJnp1157zS4OZCKOBs4rzfzUf7lQhvovvBXiQWBt27a1E3bMWh9yyCHJvyoPDiW79dZbbbpYqdl1kSASaHT02ieeeKI555xzkqelM3v2bDNjxgzz4Ycf2kbGK12e0VgNDnEgCsY1eDG+Msjv16+f9SDlQpr2gw8+0II/h+gFkfbANDQ25ZfT69L7T58+3cydO9eGQsT7eIKmalyUHWFQdpZ8DBgwwA7+yzlSZtKkSXY7KRN5CqEiF0QqBl5ssGnXrl3yST6ELw8++KANi0jFpvH4xuplUzsYjyAMxj39+/dPPi3OCy+8YDNREkXkgiDepxEghlLHC88//7w9y4jGV2kD01QYjIM4fmbN39bOopcCE3osBqQ+Yk7NRisIGjSDZ8RQSohBpuiOO+6wM8DE3JXeaPBihHG9evWyS9ZLsXHx4sVm1KhRdeOfGIluLRO9KI2F9OVNN91ke/lisLmGfQVQLelKGjRlXbFihZk2bZr1FMW2mdJB7LXXXmbOnDk2/IsxfIpKEIiBAShhRRoe5EHWaezYsWbmzJl18XU1ZWMoK8LAZibm+H7vvfdOPs0G0ZDWxWY8RTXZ2xhEJwgaOZ6hWG/JZh72PLDkoRrFkEKZKTvCYH0ThyD07t07+TQb9muTMWO+gq8xiSIan5iK4ZJLLjGdOnVKnmbzxRdfmIsuusjG4IghhAaBKJj1RhTpuUx5sJKXQ88q7XTCDU00gqBxk6dnkJkHlzBec801Qa4QRdgkBDgu58orr7TrmvI4//zzTbdu3Ww2LhaiEASDaBbpsVo1D8KJMWPGBJ9lYbDNfm62mZKizePSSy+1k42MQ2IgeEHg7ukJCRPy4FxUljIADSB0EAWhIcmFPNh9N3z4cDumiiF0CloQ6biBtUmkWfPgJA2yT6GFSXkwPmK/BEmGPDiAjRehU+iiCFoQLH5jKUOxA4Bvu+02G1bFJIYURME+7ClTpiRPssFL4FVCD52CFQQ9GY186NChyZNsWJzHsgX+2DHCQJvsE5uHmI33wU5BMk/M8IfsJYIVBGJg1jVvWfSXX35pJk+ebBtETLn2+mA7eyPuuusuGzb6YNEgcxR5P1PtBCmIdOxA2jCP22+/3X6NcYlCfQgXS7kCgPNtSWGHSpAtAe9w8MEHm/bt2ydPCmHJMweNxThu8MFeaybu2O7q46CDDrITm4zPQiQ4QeAdmF3Nu5sZHnrooSjX6uRBXTD/ct999yVPsqFuqeMQCU4QxLdklvLOXWX1KtmSkCffGgoekxWyJBp8sG2Vnwsx4xSUIPAObKk866yzkieFkEtHEIQHIhuWrXDIWR6hZpyCEwQNvaamJnlSCDveEIUG0n7wnGTguFfCB3u3yUxJEBUMg2lO4/bNKeDiORAg1jmHUmEsQcfCKSI+2EzUoUOH4FKwQQkCF96nT5/ku0LYIskCPo0disN6rvRiFx9HH320rfOQCEYQ9FRMGuXtCGN5At5BmaXipHXEETU+uGCSSc2QBtfBCYIBYRYsc8Y7xLCStbEgLc3+EB/cf8fVXyGFTcEIgokieiwfhEu4d3mH0iHxQEfCNcM+2H8d0iRdMIIg3dq9e/fku0LYHwwSROlQV4RDad1lwcw1dR8KQQiCPxoHjeVdYsIpe1qmUT6ETdSdDyZACUNDSb8GIQhiWNYt+eYWSMem90OL8qDOVq5cmXxXCGJAFKGETcF4CJZr+OCEa7yDwqXyoc5o9IzBfDC4DiXTFIyHINvhY9myZZp7WA/SOQkf1L0EUUHwxyDl6oPN9BJEwyFsog59EK6GknoNxkPkCYIjVzR+aDh0JtyF4YNwVR6igiDD4Tuakj8Ux9Bo/NBwqDvuwPY1egmiwshL+fEZWx7lIRoOdUcd+uqZz5V2rSAImTiiMQvSgcy2ykM0HOqOOvSlVql7eYgqggMHJIiGQ91Rh3nIQ1QQaQaJP5r7YkkBPZsyTOsPdUhdUqf16zn9PASCuVKLQV8WxLcNuW9aFML5t77QqFWrVsm76ib6a3mFcFHqRQgHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUIIBwlCCAcJQggHCUKIOoz5H+B+TSGdtXvoAAAAAElFTkSuQmCC";

        /// <summary>
        /// Konvertiert einen String (Base64) in eine Bitmap.
        /// </summary>
        /// <param name="value">Der zu konvertierende Wert</param>
        /// <param name="targetType">Abzubildender Typ</param>
        /// <param name="parameter">Zusätzlicher Parameter</param>
        /// <param name="culture">Kultur</param>
        /// <returns>Konvertierter Wert</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays empty unless a branch below selects text to decode. If it is still empty at
            // the end, no decode is attempted and the result is null.
            string base64 = string.Empty;
            // Treating null as an empty string routes it to the fallback image instead of the
            // final null.
            if (value == null)
            {
                value = string.Empty;
            }
            if (value is string str)
            {
                // Only a zero-length string selects the fallback. Whitespace-only text goes to the
                // else branch instead.
                if (str.Length == 0)
                {
                    base64 = NO_IMAGE;
                }
                else if (Uri.TryCreate(str, UriKind.Absolute, out var uri))
                {
                    if (uri.IsFile && File.Exists(str))
                    {
                        try
                        {
                            // If loading the file fails, the exception is swallowed. Because
                            // base64 is still empty, the result is null.
                            return new BitmapImage(uri);
                        }
                        catch { /* nothing to do */}
                    }
                    else if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    {
                        // WPF fetches the image from the address itself. This branch returns
                        // without the catch used for files.
                        return new BitmapImage(uri);
                    }
                }
                else
                {
                    // Text that is not an absolute URI is taken as Base64. Invalid text fails in
                    // FromBase64String and is caught below.
                    base64 = value.ToString();
                }
            }

            // Whitespace-only input reaches this check and is skipped, so it yields null rather
            // than the fallback image.
            if (!string.IsNullOrWhiteSpace(base64))
            {
                try
                {
                    var bitmap = new BitmapImage();
                    // The stream only lives inside this block, which is why the bitmap must finish
                    // reading it during EndInit.
                    using (var mem = new MemoryStream(System.Convert.FromBase64String(base64)))
                    {
                        // Makes decoding start at the first byte of the decoded data.
                        mem.Position = 0;
                        bitmap.BeginInit();
                        // Keeps the pixel format stored in the image data instead of letting WPF
                        // choose one.
                        bitmap.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                        // OnLoad makes EndInit read the whole stream at once. Without it, the
                        // bitmap would read lazily from the MemoryStream after the using block has
                        // disposed it.
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        // Makes the stream, not a URI, the only image source.
                        bitmap.UriSource = null;
                        bitmap.StreamSource = mem;
                        // Decoding happens here. Corrupt image bytes throw and are caught below,
                        // which gives null.
                        bitmap.EndInit();
                    }

                    // Freezing makes the bitmap immutable, so it can be shared across threads and
                    // by several bindings. CanFreeze guards against bitmaps that cannot be frozen.
                    if (bitmap.CanFreeze)
                    {
                        bitmap.Freeze();
                    }
                    return bitmap;
                }
                catch { /* nothing to do */}
            }
            // Reached for non-string values, whitespace input, missing files, unsupported URI
            // schemes and any caught decode failure.
            return null;
        }

    }
}
