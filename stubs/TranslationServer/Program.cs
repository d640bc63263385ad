// Local stand-in (written for Babylon, not any vendor's code) for the machine-translation web services
// that src/Translation/GoogleTranslator.cs, MicrosoftTranslator.cs and DeeplTranslator.cs call. It serves
// the same paths as the real services on http://127.0.0.1:<port>/ and answers in the JSON shapes those
// translators read. The "translation" is "[<target>] " + text, so placeholders stay intact.
// Usage: mono TranslationServer.exe [port=5099] [accepted key ...]  (no keys given: any non-empty key is accepted)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TranslationServer
{
    static class Program
    {
        static readonly Dictionary<string, string> Names = ("af:Afrikaans,ar:Arabic,bg:Bulgarian,bn:Bangla,ca:Catalan,cs:Czech,cy:Welsh,da:Danish,de:German,el:Greek,en:English,es:Spanish,et:Estonian,"
            + "fa:Persian,fi:Finnish,fr:French,ga:Irish,he:Hebrew,hi:Hindi,hr:Croatian,hu:Hungarian,id:Indonesian,is:Icelandic,it:Italian,ja:Japanese,ko:Korean,lt:Lithuanian,lv:Latvian,"
            + "ms:Malay,mt:Maltese,nb:Norwegian,nl:Dutch,pl:Polish,pt:Portuguese,ro:Romanian,ru:Russian,sk:Slovak,sl:Slovenian,sr:Serbian,sv:Swedish,sw:Swahili,th:Thai,tr:Turkish,"
            + "uk:Ukrainian,ur:Urdu,vi:Vietnamese,zh:Chinese,zh-CN:Chinese (Simplified),zh-TW:Chinese (Traditional),zh-Hans:Chinese Simplified,zh-Hant:Chinese Traditional,iw:Hebrew,no:Norwegian,"
            + "tl:Filipino,fr-ca:French (Canada),sr-Cyrl:Serbian (Cyrillic),sr-Latn:Serbian (Latin),en-GB:English (British),en-US:English (American),"
            + "pt-BR:Portuguese (Brazilian),pt-PT:Portuguese (European)").Split(',').Select(p => p.Split(':')).ToDictionary(p => p[0], p => p[1], StringComparer.OrdinalIgnoreCase);
        static readonly string[] Common = "af,ar,bg,bn,ca,cs,cy,da,de,el,en,es,et,fa,fi,fr,ga,he,hi,hr,hu,id,is,it,ja,ko,lt,lv,ms,mt,nb,nl,pl,pt,ro,ru,sk,sl,sv,sw,th,tr,uk,ur,vi".Split(',');
        static readonly string[] GoogleLangs = Common.Concat("zh,zh-CN,zh-TW,iw,no,sr,tl".Split(',')).ToArray();
        static readonly string[] MicrosoftLangs = Common.Concat("zh-Hans,zh-Hant,pt-pt,fr-ca,sr-Cyrl,sr-Latn".Split(',')).ToArray();
        static readonly string[] DeeplSource = "BG,CS,DA,DE,EL,EN,ES,ET,FI,FR,HU,ID,IT,JA,KO,LT,LV,NB,NL,PL,PT,RO,RU,SK,SL,SV,TR,UK,ZH".Split(',');
        static readonly string[] DeeplTarget = DeeplSource.Concat("EN-GB,EN-US,PT-BR,PT-PT".Split(',')).ToArray();
        static HashSet<string> keys;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5099;
            keys = new HashSet<string>(args.Skip(1));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"TranslationServer listening on http://127.0.0.1:{port}/ ({(keys.Count == 0 ? "any non-empty key" : keys.Count + " accepted key(s)")})");
            while (true)
            {
                var ctx = listener.GetContext();
                Task.Run(() => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            int status; JToken answer;
            string raw = req.RawUrl, path = raw;
            try
            {
                int q = raw.IndexOf('?');
                path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q)).TrimEnd('/');
                var query = HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1), Encoding.UTF8);
                string body;
                using (var r = new StreamReader(req.InputStream, req.ContentEncoding ?? Encoding.UTF8)) body = r.ReadToEnd();
                (status, answer) = Route(req.HttpMethod, path, query, req.Headers, body);
            }
            catch (Exception e) { (status, answer) = (500, new JObject { ["message"] = e.Message }); }
            Console.WriteLine($"{req.HttpMethod} {path} -> {status}");
            var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static (int, JToken) Route(string method, string path, NameValueCollection query, NameValueCollection headers, string body)
        {
            switch (path.ToLowerInvariant())
            {
                case "/language/translate/v2": return Google(query, false);
                case "/language/translate/v2/languages": return Google(query, true);
                case "/translate": return method == "POST" ? MicrosoftTranslate(query, headers, body) : MsError(405, 405000, "The request method is not supported for the requested resource.");
                case "/languages": return MicrosoftLanguages(query);
                case "/v2/translate": return Deepl(query, headers, body, false);
                case "/v2/languages": return Deepl(query, headers, body, true);
                default: return (404, new JObject { ["message"] = "Not found: " + path });
            }
        }

        static string Translate(string text, string target) => "[" + target + "] " + text;
        static bool KeyOk(string key) => !string.IsNullOrWhiteSpace(key) && (keys.Count == 0 || keys.Contains(key));
        static bool In(string[] list, string code) => list.Contains(code, StringComparer.OrdinalIgnoreCase);
        static string Name(string code) => Names.TryGetValue(code, out var n) ? n : code;

        // Google Translate v2: GET ?key=&source=&target=&q=...&format=text -> {"data":{"translations":[{"translatedText":..}]}}
        static (int, JToken) Google(NameValueCollection q, bool languages)
        {
            string key = q["key"], target = q["target"], source = q["source"];
            if (string.IsNullOrEmpty(key)) return GoogleError(403, "The request is missing a valid API key.", "PERMISSION_DENIED", "forbidden");
            if (!KeyOk(key)) return GoogleError(400, "API key not valid. Please pass a valid API key.", "INVALID_ARGUMENT", "badRequest");
            if (languages)
                return (200, new JObject { ["data"] = new JObject { ["languages"] = new JArray(GoogleLangs.Select(l => new JObject { ["language"] = l })) } });
            var texts = q.GetValues("q");
            if (texts == null) return GoogleError(400, "Required Text", "INVALID_ARGUMENT", "required");
            if (string.IsNullOrEmpty(target)) return GoogleError(400, "Required Target language", "INVALID_ARGUMENT", "required");
            if (!In(GoogleLangs, target) || !string.IsNullOrEmpty(source) && !In(GoogleLangs, source)) return GoogleError(400, "Invalid Value", "INVALID_ARGUMENT", "invalid");
            return (200, new JObject { ["data"] = new JObject { ["translations"] = new JArray(texts.Select(t => new JObject { ["translatedText"] = Translate(t, target) })) } });
        }

        static (int, JToken) GoogleError(int code, string message, string status, string reason) =>
            (code, new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message, ["errors"] = new JArray(new JObject { ["message"] = message, ["domain"] = "global", ["reason"] = reason }), ["status"] = status } });

        // Microsoft Translator v3: POST /translate?api-version=3.0&from=&to= with [{"Text":..}] -> [{"translations":[{"text":..,"to":..}]}]
        static (int, JToken) MicrosoftTranslate(NameValueCollection q, NameValueCollection headers, string body)
        {
            if (q["api-version"] != "3.0") return MsError(400, 400021, "The API version parameter is missing or invalid.");
            if (!KeyOk(headers["Ocp-Apim-Subscription-Key"])) return MsError(401, 401000, "The request is not authorized because credentials are missing or invalid.");
            var to = (q.GetValues("to") ?? new string[0]).SelectMany(t => t.Split(',')).ToArray();
            if (to.Length == 0 || to.Any(t => !In(MicrosoftLangs, t))) return MsError(400, 400036, "The target language is not valid.");
            if (!string.IsNullOrEmpty(q["from"]) && !In(MicrosoftLangs, q["from"])) return MsError(400, 400035, "The source language is not valid.");
            JArray items;
            try { items = JArray.Parse(body); }
            catch (JsonException) { return MsError(400, 400074, "The body of the request is not valid JSON."); }
            if (items.Count == 0 || items.Any(i => i.Type != JTokenType.Object || i["Text"]?.Type != JTokenType.String)) return MsError(400, 400000, "One of the request inputs is not valid.");
            return (200, new JArray(items.Select(i => new JObject { ["translations"] = new JArray(to.Select(t => new JObject { ["text"] = Translate((string)i["Text"], t), ["to"] = t })) })));
        }

        static (int, JToken) MsError(int status, int code, string message) =>
            (status, new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message } });

        // GET /languages?api-version=3.0 (no key) -> {"translation":{"de":{"name":..,"nativeName":..,"dir":..},..}}; errors flat {"code","message"} as the caller reads them
        static (int, JToken) MicrosoftLanguages(NameValueCollection q)
        {
            if (q["api-version"] != "3.0") return (400, new JObject { ["code"] = 400021, ["message"] = "The API version parameter is missing or invalid." });
            var list = new JObject();
            foreach (var l in MicrosoftLangs)
                list[l] = new JObject { ["name"] = Name(l), ["nativeName"] = Name(l), ["dir"] = "ar,fa,he,ur".Split(',').Contains(l) ? "rtl" : "ltr" };
            return (200, new JObject { ["translation"] = list });
        }

        // DeepL v2: POST /v2/translate, "Authorization: DeepL-Auth-Key <key>", {"text":[..],"source_lang":..,"target_lang":..}
        // (form fields and auth_key also accepted) -> {"translations":[{"detected_source_language":..,"text":..}]}
        // POST|GET /v2/languages?auth_key=<key>[&type=target] -> [{"language":"DE","name":"German"},..]
        static (int, JToken) Deepl(NameValueCollection q, NameValueCollection headers, string body, bool languages)
        {
            var form = new NameValueCollection(q);
            JObject json = null;
            if (body.TrimStart().StartsWith("{"))
                try { json = JObject.Parse(body); } catch (JsonException) { return DeeplError(400, "Invalid request: expected a JSON body."); }
            else form.Add(HttpUtility.ParseQueryString(body, Encoding.UTF8));
            string auth = (headers["Authorization"] ?? "").Trim();
            string key = auth.StartsWith("DeepL-Auth-Key ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(15).Trim() : form["auth_key"];
            if (!KeyOk(key)) return DeeplError(403, "Authorization failure, check auth_key.");
            if (languages)
            {
                var list = (form["type"] ?? (string)json?["type"]) == "target" ? DeeplTarget : DeeplSource;
                return (200, new JArray(list.Select(l => new JObject { ["language"] = l, ["name"] = Name(l) })));
            }
            string[] texts = json != null ? (json["text"] as JArray)?.Select(t => (string)t).ToArray() : form.GetValues("text");
            string target = json != null ? (string)json["target_lang"] : form["target_lang"];
            string source = json != null ? (string)json["source_lang"] : form["source_lang"];
            if (texts == null || texts.Length == 0 || texts.Any(t => t == null)) return DeeplError(400, "Parameter 'text' not specified.");
            if (string.IsNullOrEmpty(target)) return DeeplError(400, "Parameter 'target_lang' not specified.");
            if (!In(DeeplTarget, target)) return DeeplError(400, "Value for 'target_lang' not supported.");
            if (!string.IsNullOrEmpty(source) && !In(DeeplSource, source)) return DeeplError(400, "Value for 'source_lang' not supported.");
            return (200, new JObject { ["translations"] = new JArray(texts.Select(t => {
                var o = new JObject { ["text"] = Translate(t, target) };
                if (!string.IsNullOrEmpty(source)) o.AddFirst(new JProperty("detected_source_language", source.ToUpperInvariant()));
                return o;
            })) });
        }

        static (int, JToken) DeeplError(int status, string message) => (status, new JObject { ["message"] = message });
    }
}
