// Generator of the native engine's stand-in (stubs/NativeEngine/*.g.cs), driven by the compiler's
// errors over EvnoTec.ZaldeLix and EvnoTec.ZaldeLix.Publishing; a development tool, not part of any assembly (run.sh builds and runs it).
// usage: Generate <worktree> <workdir> <iterations> [closure]
// With "closure" it also finds the EvnoTec.ZaldeLix files that still fail (workdir/closure.txt, for leftout.py).
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

class TypeM
{
    public string Ns { get; set; } = "";
    public string Path { get; set; } = "";   // A or A.B (nested)
    public string Kind { get; set; } = "struct"; // struct | enum | class | module
    public int Arity { get; set; }
    public bool Public { get; set; }
    public SortedDictionary<string, string> Members { get; set; } = new();
}

static class G
{
    static string Root = "";
    static Dictionary<string, TypeM> Model = new();
    static string Work = "";
    static string ModelFile => Path.Combine(Work, "model.json");
    static HashSet<string> NativeNs = new() { "Zcad", "ZcDb", "std", "ATL", "ZcGe", "ZcDbObjectIdAPI", "msclr", "msclr.interop", "msclr.interop.details" };
    static HashSet<string> KnownEnums = new() { "ZcDbAssocStatus", "ZcGiFilterType", "ZcGiLightingMode", "ZcGeoMapType", "ZcGeoMapResolution", "ZcDbDwgVersion", "ErrorStatus", "EntityId" };
    static HashSet<string> PtrNames = new();
    static List<string> Report = new();

    static bool IsNativeName(string n) =>
        Regex.IsMatch(n, @"^(Zc|Od|zc|Zw|HINSTANCE|HICON|HWND|HBITMAP|HDC|tag|_|IAtl|CAtl)") || Regex.IsMatch(n, @"^[a-z]{1,3}$") || n.EndsWith("__") || n.EndsWith("Root") || (n.StartsWith("Native") && n.EndsWith("Overrule")) || n == "resbuf" || PtrNames.Contains(n);

    static void Main(string[] args)
    {
        Root = args[0];
        Work = args[1];
        int iters = int.Parse(args[2]);
        if (File.Exists(ModelFile)) Model = JsonSerializer.Deserialize<Dictionary<string, TypeM>>(File.ReadAllText(ModelFile));
        { var m1 = GetOrAdd("", "Module1", "module"); m1.Members["_atexit_m(int*)"] = Overrides["Module1|_atexit_m(int*)"]; m1.Members["hzc"] = Overrides["Module1|hzc"]; }
        GetOrAdd("", "ZcadTextEditor", "class"); // what TextEditor.cs calls as Zcad.X (an alias there)
        // Glue classes to the native engine that callers name and nobody defines: native entry points.
        foreach (var g in new[] { "NativeMethods", "UnsafeNativeMethods", "NativeAttribute", "OverruleWrapper", "NativeRXObjectMethods", "NativeHeap", "ImpMethods", "ImpDbEntity", "ImpDbObject" })
            GetOrAdd("EvnoTec.ZaldeLix.DatabaseServices", g, "class");
        GetOrAdd("EvnoTec.ZaldeLix.GraphicsInterface", "ZwDatabaseMgdPINVOKE", "class");
        GetOrAdd("", "IdMappingIter", "class");
        // Managed classes that call native entry points as their own static members.
        GetOrAdd("EvnoTec.ZaldeLix.Geometry", "KnotCollection", "partialclass");
        GetOrAdd("EvnoTec.ZaldeLix.DatabaseServices", "ObjectSnapContext", "partialclass");
        GetOrAdd("EvnoTec.ZaldeLix.DatabaseServices", "ObjectSnapInfo", "partialclass");
        foreach (var c in new[] { "MLeader", "MLeaderStyle", "Mline", "MlineStyle" }) GetOrAdd("EvnoTec.ZaldeLix.DatabaseServices", c, "partialclass");
        // Always from scratch: the stand-in is rebuilt from the errors over EvnoTec.ZaldeLix and EvnoTec.ZaldeLix.Publishing alone.
        if (iters > 0) foreach (var f in Directory.GetFiles(Path.Combine(Root, "stubs/NativeEngine"), "*.g.cs")) File.Delete(f);
        for (int it = 0; it < iters; it++)
        {
            Report.Clear();
            var (comp, trees) = Compile();
            if (it == 0) ScanPointers(trees);
            var diags = comp.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error).ToList();
            Console.Error.WriteLine($"iter {it}: {diags.Count} errors");
            int before = Count();
            foreach (var d in diags)
            {
                try { Handle(comp, d); } catch (Exception e) { Report.Add("EXC " + e.Message + " " + Fmt(d)); }
            }
            Emit();
            File.WriteAllText(ModelFile, JsonSerializer.Serialize(Model, new JsonSerializerOptions { WriteIndented = true }));
            if (Count() == before) { Console.Error.WriteLine("no progress"); break; }
        }
        if (args.Length > 3 && args[3] == "closure") { Closure(); return; }
        var (c2, _) = Compile();
        var rem = c2.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error).ToList();
        File.WriteAllLines(Path.Combine(Work, "errors.txt"), rem.Select(Fmt));
        File.WriteAllLines(Path.Combine(Work, "report.txt"), Report.Distinct());
        Console.Error.WriteLine($"remaining {rem.Count} errors");
    }

    static HashSet<string> Auto = new();
    static Dictionary<string, string> Overrides = new()
    {
        ["Module1|hzc"] = "internal static void hzc() { }",
        ["Module1|_atexit_m(int*)"] = "internal static int _atexit_m(delegate*<void> a0) => default;",
        ["Module1|onk(global::ZcDbDatabase*)"] = "internal static global::SecurityParams* onk(global::ZcDbDatabase* a0) => default;",
        ["Module1|zcadErrorStatusText(global::Zcad.ErrorStatus)"] = "internal static char* zcadErrorStatusText(global::Zcad.ErrorStatus a0) => default;",
    };
    static HashSet<string> Retyped = new();
    static HashSet<string> Suppressed = new();
    static void Closure()
    {
        var reasons = new Dictionary<string, string>();
        int round = 0;
        for (int i = 0; i < 40; i++)
        {
            var (c, _) = Compile();
            var errs = c.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error && d.Location.SourceTree != null).ToList();
            Console.Error.WriteLine($"closure {i}: {errs.Count} errors");
            if (errs.Count == 0) break;
            var stubErr = errs.Where(e => e.Location.SourceTree.FilePath.Contains("stubs/")).ToList();
            if (stubErr.Count > 0)
            {
                File.WriteAllLines(Path.Combine(Work, "stuberrors.txt"), stubErr.Select(Fmt)); Console.Error.WriteLine("stub errors: " + stubErr.Count);
                int sup = 0;
                foreach (var e in stubErr)
                {
                    var line = e.Location.SourceTree.GetText().Lines[e.Location.GetLineSpan().StartLinePosition.Line].ToString().Trim();
                    foreach (var t in Model.Values) foreach (var kv in t.Members) if (kv.Value == line && Suppressed.Add(t.Ns + "|" + t.Path + "|" + kv.Key)) sup++;
                }
                Emit();
                if (sup > 0) continue;
            }
            foreach (var g in errs.GroupBy(e => e.Location.SourceTree.FilePath))
            {
                if (g.Key.Contains("stubs/")) continue;
                var rel = Path.GetRelativePath(Path.Combine(Root, "EvnoTec.ZaldeLix"), g.Key);
                if (Auto.Add(rel)) reasons[rel] = $"[{round}] " + Fmt(g.First());
            }
            round++; // rounds that left files out; a round spent on stand-in errors does not count
        }
        File.WriteAllLines(Path.Combine(Work, "closure.txt"), reasons.OrderBy(k => k.Value).Select(k => k.Key + "\t" + k.Value));
        Console.Error.WriteLine($"excluded {Auto.Count}");
    }

    static int Count() => Model.Count + Model.Values.Sum(t => t.Members.Count) + Model.Values.Count(t => t.Public);

    static string Fmt(Diagnostic d)
    {
        var p = d.Location.GetLineSpan();
        return $"{Path.GetRelativePath(Root, p.Path)}({p.StartLinePosition.Line + 1}): {d.Id} {d.GetMessage()}";
    }

    static (CSharpCompilation, List<SyntaxTree>) Compile()
    {
        var files = new List<string>();
        var excl = File.Exists(Path.Combine(Work, "exclude.txt")) ? File.ReadAllLines(Path.Combine(Work, "exclude.txt")).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split((char)9)[0].Trim()).ToHashSet() : new HashSet<string>();
        foreach (var f in Directory.GetFiles(Path.Combine(Root, "EvnoTec.ZaldeLix/src"), "*.cs", SearchOption.AllDirectories))
        {
            var rel = Path.GetRelativePath(Path.Combine(Root, "EvnoTec.ZaldeLix"), f);
            if (!excl.Contains(rel) && !Auto.Contains(rel)) files.Add(f);
        }
        files.AddRange(Directory.GetFiles(Path.Combine(Root, "EvnoTec.ZaldeLix.Publishing/src"), "*.cs"));
        var sd = Path.Combine(Root, "stubs/NativeEngine");
        if (Directory.Exists(sd)) files.AddRange(Directory.GetFiles(sd, "*.cs"));
        var opts = new CSharpParseOptions(LanguageVersion.Latest);
        var trees = files.Select(f => CSharpSyntaxTree.ParseText(File.ReadAllText(f), opts, f)).ToList();
        var refdir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".nuget/packages/microsoft.netframework.referenceassemblies.net48/1.0.3/build/.NETFramework/v4.8");
        var refs = new[] { "mscorlib", "System", "System.Core", "System.Drawing", "System.Windows.Forms", "System.Xml", "System.Data", "Microsoft.CSharp", "Microsoft.VisualBasic", "PresentationCore", "WindowsBase" }
            .Select(n => MetadataReference.CreateFromFile(Path.Combine(refdir, n + ".dll"))).ToList<MetadataReference>();
        refs.AddRange(Directory.GetFiles(Path.Combine(refdir, "Facades"), "*.dll").Select(f => MetadataReference.CreateFromFile(f)));
        var comp = CSharpCompilation.Create("EvnoTec.ZaldeLix", trees, refs, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, allowUnsafe: true));
        return (comp, trees);
    }

    static void ScanPointers(List<SyntaxTree> trees)
    {
        foreach (var t in trees)
            foreach (var p in t.GetRoot().DescendantNodes().OfType<PointerTypeSyntax>())
            {
                var e = p.ElementType;
                string n = e switch { IdentifierNameSyntax i => i.Identifier.Text, QualifiedNameSyntax q => q.Right.Identifier.Text, GenericNameSyntax g => g.Identifier.Text, _ => null };
                if (n != null) PtrNames.Add(n);
            }
    }

    static TypeM GetOrAdd(string ns, string path, string kind, int arity = 0)
    {
        var key = ns + "|" + path + (arity > 0 ? "`" + arity : "");
        if (!Model.TryGetValue(key, out var t)) { t = new TypeM { Ns = ns, Path = path, Kind = kind, Arity = arity }; Model[key] = t; }
        return t;
    }

    static TypeM FindModel(ITypeSymbol ts)
    {
        if (ts is IPointerTypeSymbol p) ts = p.PointedAtType;
        if (ts is not INamedTypeSymbol nt) return null;
        var path = new List<string>();
        var cur = nt;
        while (cur != null) { path.Insert(0, cur.Name); cur = cur.ContainingType; }
        var ns = nt.ContainingNamespace.IsGlobalNamespace ? "" : nt.ContainingNamespace.ToDisplayString();
        var key = ns + "|" + string.Join(".", path) + (nt.Arity > 0 ? "`" + nt.Arity : "");
        if (Model.TryGetValue(key, out var t)) return t;
        // Hand-written partial types that hold native entry points.
        if (key == "|Module1") return GetOrAdd("", "Module1", "module");
        if (key == "EvnoTec.ZaldeLix.Runtime|Interop") return GetOrAdd("EvnoTec.ZaldeLix.Runtime", "Interop", "partialclass");
        return null;
    }

    static string TypeKind(string name, SyntaxNode at, bool nested)
    {
        if (KnownEnums.Contains(name)) return "enum";
        if (PtrNames.Contains(name)) return "struct";
        if (nested) return "enum";
        return "struct";
    }

    static void Handle(CSharpCompilation comp, Diagnostic d)
    {
        var tree = d.Location.SourceTree;
        if (tree == null) { Report.Add(Fmt(d)); return; }
        var root = tree.GetRoot();
        var node = root.FindNode(d.Location.SourceSpan, getInnermostNodeForTie: true);
        var sm = comp.GetSemanticModel(tree);
        var msg = d.GetMessage();
        switch (d.Id)
        {
            case "CS0400": // a type the code names in the global namespace: the engine's
                {
                    string gname = node is IdentifierNameSyntax gi ? gi.Identifier.Text : null;
                    if (gname == null) { Report.Add(Fmt(d)); return; }
                    GetOrAdd("", gname, PtrNames.Contains(gname) || !(node.Parent is AliasQualifiedNameSyntax aq && aq.Parent is CastExpressionSyntax) ? "struct" : "enum");
                    return;
                }
            case "CS0246": // type or namespace not found
                {
                    string name = node is GenericNameSyntax g0 ? g0.Identifier.Text : node is IdentifierNameSyntax i0 ? i0.Identifier.Text : null;
                    if (name == null) { Report.Add(Fmt(d)); return; }
                    int arity = node is GenericNameSyntax g1 ? g1.TypeArgumentList.Arguments.Count : 0;
                    bool leftOfQualified = (node.Parent is QualifiedNameSyntax q && q.Left == node) || (node.Parent is MemberAccessExpressionSyntax ma && ma.Expression == node);
                    if (NativeNs.Contains(name)) { GetOrAdd(name, "", "namespace"); return; }
                    if (node.Parent is UsingDirectiveSyntax) { Report.Add(Fmt(d)); return; }
                    if (!IsNativeName(name)) { Report.Add(Fmt(d)); return; }
                    GetOrAdd("", name, TypeKind(name, node, false), arity);
                    return;
                }
            case "CS0234": // does not exist in namespace
                {
                    var m = Regex.Match(msg, @"'([^']+)' does not exist in the namespace '([^']+)'");
                    if (!m.Success) { Report.Add(Fmt(d)); return; }
                    string name = m.Groups[1].Value, ns = m.Groups[2].Value;

                    if (name == "ZcDb") { GetOrAdd(ns + ".ZcDb", "", "namespace"); return; }
                    if ((node is MemberAccessExpressionSyntax ima0 && ima0.Parent is InvocationExpressionSyntax) || (node.Parent is MemberAccessExpressionSyntax ima && ima.Parent is InvocationExpressionSyntax)) { Report.Add(Fmt(d)); return; }
                    bool nativeNs = NativeNs.Contains(ns) || Model.ContainsKey(ns + "|") || ns == "EvnoTec.ZaldeLix.ZcDb";
                    if (nativeNs && ns.EndsWith("ZcDb")) { GetOrAdd(ns, name, PtrNames.Contains(name) ? "struct" : "enum"); return; }
                    if (!nativeNs && !IsNativeName(name)) { Report.Add(Fmt(d)); return; }
                    if (ns.StartsWith("EvnoTec.ZaldeLix") && ns != "EvnoTec.ZaldeLix.ZcDb" && !IsNativeName(name)) { Report.Add(Fmt(d)); return; }
                    int arity = node is GenericNameSyntax g1 ? g1.TypeArgumentList.Arguments.Count : 0;
                    string kind = (ns == "ZcDb" || ns == "EvnoTec.ZaldeLix.ZcDb") && !PtrNames.Contains(name) ? "enum" : TypeKind(name, node, false);
                    if (ns == "ZcDbObjectIdAPI" || ns.StartsWith("msclr")) kind = "class";
                    // a name used as X.Y where X is a namespace and Y is then qualified: might be a namespace
                    GetOrAdd(ns, name, kind, arity);
                    return;
                }
            case "CS0426": // type name does not exist in type
                {
                    var m = Regex.Match(msg, @"The type name '([^']+)' does not exist in the type '([^']+)'");
                    if (!m.Success) { Report.Add(Fmt(d)); return; }
                    if (node.Ancestors().Any(a => a is UsingDirectiveSyntax)) { Report.Add(Fmt(d)); return; }
                    var left = (node.Parent as QualifiedNameSyntax)?.Left;
                    if (left == null) { Report.Add(Fmt(d)); return; }
                    var ts = sm.GetSymbolInfo(left).Symbol as ITypeSymbol;
                    var tm = ts == null ? null : FindModel(ts);
                    if (tm == null) { Report.Add(Fmt(d)); return; }
                    var name = m.Groups[1].Value;
                    GetOrAdd(tm.Ns, tm.Path + "." + name, TypeKind(name, node, true));
                    return;
                }
            case "CS0117": // static member missing
            case "CS1061": // instance member missing
                {
                    var m = Regex.Match(msg, @"'([^']+)' does not contain a definition for '([^']+)'");
                    if (!m.Success) { Report.Add(Fmt(d)); return; }
                    string member = m.Groups[2].Value;
                    ExpressionSyntax recv = null; SyntaxNode access = null;
                    var n = node;
                    while (n != null && n is not MemberAccessExpressionSyntax) n = n.Parent;
                    if (n is MemberAccessExpressionSyntax mae && mae.Name.Identifier.ValueText == member) { recv = mae.Expression; access = mae; }
                    else { Report.Add(Fmt(d)); return; }
                    ITypeSymbol rt;
                    var si = sm.GetSymbolInfo(recv).Symbol;
                    bool isStatic = d.Id == "CS0117";
                    if (si is ITypeSymbol tsym) rt = tsym; else rt = sm.GetTypeInfo(recv).Type;
                    if (rt == null) { Report.Add(Fmt(d)); return; }
                    var tm = FindModel(rt);
                    if (tm == null) { Report.Add("MANAGED " + Fmt(d)); return; }
                    if (tm.Kind == "enum") { tm.Members[member] = member; return; }
                    AddMember(tm, member, access, sm, isStatic && tm.Kind != "module" ? true : true && isStatic, d);
                    return;
                }
            case "CS0103": // name does not exist in current context
                {
                    var m = Regex.Match(msg, @"The name '([^']+)' does not exist");
                    var name = m.Groups[1].Value;
                    var cls = node.Ancestors().OfType<TypeDeclarationSyntax>().LastOrDefault();
                    if (NativeNs.Contains(name)) { GetOrAdd(name, "", "namespace"); return; }
                    if (node.Parent is MemberAccessExpressionSyntax pma && pma.Expression == node && IsNativeName(name) && name.Length > 3) { GetOrAdd("", name, TypeKind(name, node, false)); return; }
                    if (node.Parent is MemberAccessExpressionSyntax pm2 && pm2.Expression == node && !IsNativeName(name)) { Report.Add(Fmt(d)); return; }
                    bool usesModule = tree.ToString().Contains("using static global::Module1;") && (char.IsLower(name.TrimStart('_')[0]) || IsNativeName(name) || name.Contains('_'));
                    if (cls == null || (cls.Identifier.Text != "Module1" && !usesModule)) { Report.Add(Fmt(d)); return; }
                    var tm = GetOrAdd("", "Module1", "module");
                    AddMember(tm, name, node, sm, true, d);
                    return;
                }
            case "CS1501": // no overload takes N arguments
            case "CS1503": // argument conversion
            case "CS1620":
            case "CS1615":
            case "CS1510":
                {
                    if (d.Id == "CS1503")
                    {
                        var m3 = Regex.Match(msg, @"cannot convert from '([^']+)' to '([^']+)'");
                        SyntaxNode x = node is ArgumentSyntax ar ? ar.Expression : node; while (x is ParenthesizedExpressionSyntax pe) x = pe.Expression;
                        if (m3.Success && !m3.Groups[2].Value.StartsWith("ref ") && !m3.Groups[2].Value.StartsWith("out ") && x is InvocationExpressionSyntax ai && sm.GetSymbolInfo(ai).Symbol is IMethodSymbol ams && ams.Locations.All(l => l.SourceTree?.FilePath.Contains("stubs/NativeEngine") == true))
                        {
                            var tm3 = FindModel(ams.ContainingType);
                            var target = TypeName(sm.GetTypeInfo(ai).ConvertedType);
                            var argOwner = (x.Parent as ArgumentSyntax)?.Parent?.Parent;
                            SymbolInfo? os = argOwner == null ? (SymbolInfo?)null : sm.GetSymbolInfo(argOwner);
                            var om = (os?.Symbol ?? (os.HasValue ? os.Value.CandidateSymbols.FirstOrDefault() : null)) as IMethodSymbol;
                            var al = (x.Parent as ArgumentSyntax)?.Parent as BaseArgumentListSyntax;
                            if (om != null && al != null) { int ix = al.Arguments.IndexOf((ArgumentSyntax)x.Parent); if (ix >= 0 && ix < om.Parameters.Length) target = TypeName(om.Parameters[ix].Type); }
                            if (tm3 != null && target != null)
                            {
                                var old = TypeName(ams.ReturnType); var nm = Esc(ams.Name);
                                foreach (var k in tm3.Members.Keys.ToList())
                                    if (tm3.Members[k].Contains(" " + old + " " + nm + "(") && Retyped.Add(k + "->" + target)) tm3.Members[k] = tm3.Members[k].Replace(" " + old + " " + nm + "(", " " + target + " " + nm + "(");
                                return;
                            }
                        }
                    }
                    var inv = node.AncestorsAndSelf().OfType<InvocationExpressionSyntax>().FirstOrDefault();
                    if (inv == null) { Report.Add(Fmt(d)); return; }
                    var si = sm.GetSymbolInfo(inv);
                    var meth = (si.Symbol ?? si.CandidateSymbols.FirstOrDefault()) as IMethodSymbol;
                    if (meth == null) { Report.Add(Fmt(d)); return; }
                    var tm = FindModel(meth.ContainingType);
                    if (tm == null || !(tm.Kind == "module" || tm.Kind == "partialclass" || meth.Locations.All(l => l.SourceTree?.FilePath.Contains("stubs/NativeEngine") == true))) { Report.Add(Fmt(d)); return; }
                    AddMember(tm, meth.Name, inv.Expression, sm, meth.IsStatic, d, meth.ReturnType);
                    return;
                }
            case "CS0266": case "CS0029":
                {
                    var m = Regex.Match(msg, @"Cannot implicitly convert type '([^']+)' to '([^']+)'");
                    SyntaxNode x = node; while (x is ParenthesizedExpressionSyntax pe) x = pe.Expression;
                    string caseType = null; // a switch over a native call whose case labels name a native enum
                    if (x is ExpressionSyntax cv && x.Parent is CaseSwitchLabelSyntax && x.Ancestors().OfType<SwitchStatementSyntax>().FirstOrDefault()?.Expression is InvocationExpressionSyntax swi) { caseType = TypeName(sm.GetTypeInfo(cv).Type); x = swi; }
                    if (!m.Success || x is not InvocationExpressionSyntax inv) { Report.Add(Fmt(d)); return; }
                    var ms = sm.GetSymbolInfo(inv).Symbol as IMethodSymbol;
                    if (ms == null || !ms.Locations.All(l => l.SourceTree?.FilePath.Contains("stubs/NativeEngine") == true)) { Report.Add(Fmt(d)); return; }
                    var tm = FindModel(ms.ContainingType);
                    var conv = sm.GetTypeInfo(inv).ConvertedType;
                    var target = caseType ?? TypeName(conv);
                    if (tm == null || target == null) { Report.Add(Fmt(d)); return; }
                    var old = TypeName(ms.ReturnType);
                    var nm = Esc(ms.Name);
                    foreach (var k in tm.Members.Keys.ToList())
                        if (tm.Members[k].Contains(" " + old + " " + nm + "(")) { var nd = tm.Members[k].Replace(" " + old + " " + nm + "(", " " + target + " " + nm + "("); if (!Retyped.Add(k + "->" + target)) continue; tm.Members[k] = nd; }
                    return;
                }
            case "CS0122":
                {
                    var m = Regex.Match(msg, @"'([^']+)' is inaccessible");
                    if (m.Success && IsNativeName(m.Groups[1].Value) && !m.Groups[1].Value.Contains('.') && node is IdentifierNameSyntax) { GetOrAdd("", m.Groups[1].Value, "struct"); return; }
                    Report.Add(Fmt(d)); return;
                }
            case "CS0050": case "CS0051": case "CS0052": case "CS0053": case "CS0057": case "CS0059": case "CS0061":
                {
                    var m = Regex.Match(msg, @"type '([^']+)' is less accessible");
                    if (!m.Success) { Report.Add(Fmt(d)); return; }
                    var full = m.Groups[1].Value.TrimEnd('*');
                    foreach (var t in Model.Values)
                    {
                        var fn = (t.Ns == "" ? "" : t.Ns + ".") + t.Path;
                        if (fn == full || fn == Regex.Replace(full, "<.*>", "")) { t.Public = true; var par = t.Path.Split('.'); if (par.Length > 1) Model.Values.Where(x => x.Ns == t.Ns && x.Path == par[0]).ToList().ForEach(x => x.Public = true); }
                    }
                    return;
                }
            default:
                Report.Add(Fmt(d));
                return;
        }
    }

    static string TypeName(ITypeSymbol t)
    {
        if (t == null) return null;
        if (t.TypeKind == Microsoft.CodeAnalysis.TypeKind.Error) return null;
        if (t is IPointerTypeSymbol p) { var e = TypeName(p.PointedAtType); return e == null ? null : e + "*"; }
        if (t is INamedTypeSymbol nt && nt.TypeArguments.Any(a => a.TypeKind == Microsoft.CodeAnalysis.TypeKind.Error)) return null;
        return t.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
    }

    static string Esc(string n) => SyntaxFacts.GetKeywordKind(n) != SyntaxKind.None ? "@" + n : n;

    static void AddMember(TypeM tm, string name, SyntaxNode access, SemanticModel sm, bool isStatic, Diagnostic d, ITypeSymbol knownRet = null)
    {
        // access: the expression naming the member (MemberAccess or IdentifierName)
        if (tm.Kind == "partialclass" && (name == "GetUnmanagedObject" || name == "GetImpObj")) return; // the wrapper's own accessors, never native
        var expr = access as ExpressionSyntax;
        while (expr.Parent is MemberAccessExpressionSyntax pm && pm.Name == expr) expr = pm;
        string stat = (isStatic || tm.Kind == "module") ? "static " : "";
        string mod = tm.Kind == "partialclass" || tm.Kind == "module" ? "internal " : "public ";
        if (expr.Parent is InvocationExpressionSyntax inv && inv.Expression == expr)
        {
            var ps = new List<string>();
            var sigkey = new List<string>();
            var outs = new List<string>();
            int i = 0;
            foreach (var a in inv.ArgumentList.Arguments)
            {
                string tn;
                if (a.Expression.IsKind(SyntaxKind.NullLiteralExpression)) tn = "void*";
                else if (a.Expression is DeclarationExpressionSyntax de) tn = TypeName(sm.GetTypeInfo(de.Type).Type);
                else tn = TypeName(sm.GetTypeInfo(a.Expression).Type);
                if (tn == null) { Report.Add("ARGTYPE " + Fmt(d)); return; }
                string rk = a.RefKindKeyword.IsKind(SyntaxKind.OutKeyword) ? "out " : a.RefKindKeyword.IsKind(SyntaxKind.RefKeyword) ? "ref " : "";
                if (rk == "out ") outs.Add(a.NameColon != null ? Esc(a.NameColon.Name.Identifier.ValueText) : "a" + i);
                ps.Add(rk + tn + " " + (a.NameColon != null ? Esc(a.NameColon.Name.Identifier.ValueText) : "a" + i)); // named as the call names it
                sigkey.Add(rk + tn);
                i++;
            }
            string ret = knownRet != null ? TypeName(knownRet) : InferType(inv, sm);
            if (ret == null) ret = "int";
            var key = name + "(" + string.Join(",", sigkey) + ")";
            if (tm.Members.ContainsKey(key)) { if (!tm.Members[key].Contains(" " + ret + " ")) Report.Add("DUPSIG " + key + " " + ret + " " + Fmt(d)); return; }
            string body = string.Concat(outs.Select(o => o + " = default; "));
            string decl = ret == "void" ? $"{mod}{stat}void {Esc(name)}({string.Join(", ", ps)}) {{ {body}}}"
                : outs.Count > 0 ? $"{mod}{stat}{ret} {Esc(name)}({string.Join(", ", ps)}) {{ {body}return default; }}"
                : $"{mod}{stat}{ret} {Esc(name)}({string.Join(", ", ps)}) => default;";
            tm.Members[key] = decl;
        }
        else
        {
            // a field (nested type access X.Y.Z is an enum)
            if (expr.Parent is MemberAccessExpressionSyntax outer && outer.Expression == expr && char.IsUpper(name[0]) && sm.GetSymbolInfo(outer).Symbol == null)
            {
                bool invoked = outer.Parent is InvocationExpressionSyntax;
                GetOrAdd(tm.Ns, tm.Path + "." + name, invoked || tm.Kind is "derivedinterop" or "partialclass" or "class" ? "class" : "enum");
                return;
            }
            string ret = InferType(expr, sm) ?? "int";
            if (ret == "void") ret = "int";
            tm.Members[name] = $"{mod}{stat}{ret} {Esc(name)};";
        }
    }

    static string InferType(ExpressionSyntax e, SemanticModel sm)
    {
        SyntaxNode n = e;
        while (n.Parent is ParenthesizedExpressionSyntax || n.Parent is CheckedExpressionSyntax) n = n.Parent;
        var p = n.Parent;
        switch (p)
        {
            case ExpressionStatementSyntax: return "void";
            case ArgumentSyntax arg:
                {
                    var call = arg.Parent?.Parent;
                    if (arg.Parent is BracketedArgumentListSyntax) return "int";
                    if (call == null) return null;
                    if (call is ObjectCreationExpressionSyntax oc && oc.Type.ToString() == "string") return "char*";
                    var si = sm.GetSymbolInfo(call);
                    var ms = (si.Symbol ?? (si.CandidateSymbols.Length == 1 ? si.CandidateSymbols[0] : null)) as IMethodSymbol;
                    if (ms == null) return null;
                    var al = (ArgumentListSyntax)arg.Parent;
                    int idx = al.Arguments.IndexOf(arg);
                    IParameterSymbol par = arg.NameColon != null ? ms.Parameters.FirstOrDefault(x => x.Name == arg.NameColon.Name.Identifier.Text) : idx < ms.Parameters.Length ? ms.Parameters[idx] : null;
                    if (par == null && ms.Parameters.Length > 0 && ms.Parameters.Last().IsParams) return TypeName(((IArrayTypeSymbol)ms.Parameters.Last().Type).ElementType);
                    return par == null ? null : TypeName(par.Type);
                }
            case EqualsValueClauseSyntax ev:
                {
                    if (ev.Parent is VariableDeclaratorSyntax vd && vd.Parent is VariableDeclarationSyntax decl)
                    {
                        if (decl.Type.IsVar) return null;
                        return TypeName(sm.GetTypeInfo(decl.Type).Type);
                    }
                    if (ev.Parent is PropertyDeclarationSyntax pd) return TypeName(sm.GetTypeInfo(pd.Type).Type);
                    if (ev.Parent is ParameterSyntax ps2) return TypeName(sm.GetTypeInfo(ps2.Type).Type);
                    return null;
                }
            case AssignmentExpressionSyntax asg when asg.Right == n:
                return TypeName(sm.GetTypeInfo(asg.Left).Type);
            case ReturnStatementSyntax:
            case ArrowExpressionClauseSyntax:
                return EnclosingReturn(p, sm);
            case CastExpressionSyntax ce:
                {
                    var t = sm.GetTypeInfo(ce.Type).Type;
                    return TypeName(t);
                }
            case IfStatementSyntax: case WhileStatementSyntax: case DoStatementSyntax:
                return "bool";
            case PrefixUnaryExpressionSyntax pu when pu.IsKind(SyntaxKind.LogicalNotExpression): return "bool";
            case ConditionalExpressionSyntax cd:
                {
                    if (cd.Condition == n) return "bool";
                    var other = cd.WhenTrue == n ? cd.WhenFalse : cd.WhenTrue;
                    return TypeName(sm.GetTypeInfo(other).Type) ?? InferType(cd, sm);
                }
            case BinaryExpressionSyntax be:
                {
                    if (be.IsKind(SyntaxKind.LogicalAndExpression) || be.IsKind(SyntaxKind.LogicalOrExpression)) return "bool";
                    var other = be.Left == n ? be.Right : be.Left;
                    if (other.IsKind(SyntaxKind.NullLiteralExpression)) return "void*";
                    var t = TypeName(sm.GetTypeInfo(other).Type);
                    if (t != null && (be.IsKind(SyntaxKind.EqualsExpression) || be.IsKind(SyntaxKind.NotEqualsExpression) || be.IsKind(SyntaxKind.LessThanExpression) || be.IsKind(SyntaxKind.GreaterThanExpression) || be.IsKind(SyntaxKind.LessThanOrEqualExpression) || be.IsKind(SyntaxKind.GreaterThanOrEqualExpression))) return t;
                    if (t != null && !t.EndsWith("*")) return t;
                    return "int";
                }
            case SwitchStatementSyntax sw: return sw.Sections.SelectMany(s => s.Labels).OfType<CaseSwitchLabelSyntax>().Select(l => TypeName(sm.GetTypeInfo(l.Value).Type)).FirstOrDefault(t => t != null) ?? "int";
            case PrefixUnaryExpressionSyntax pi when pi.IsKind(SyntaxKind.PointerIndirectionExpression):
                {
                    if (pi.Parent is AssignmentExpressionSyntax a2 && a2.Left == pi) { var rt = TypeName(sm.GetTypeInfo(a2.Right).Type); return (rt ?? "int") + "*"; }
                    return (InferType(pi, sm) ?? "int") + "*";
                }
            case InitializerExpressionSyntax ie:
                {
                    var t = sm.GetTypeInfo(ie.Parent).Type as IArrayTypeSymbol;
                    return t == null ? null : TypeName(t.ElementType);
                }
            case ThrowStatementSyntax: return "global::System.Exception";
        }
        return null;
    }

    static string EnclosingReturn(SyntaxNode p, SemanticModel sm)
    {
        foreach (var a in p.Ancestors())
        {
            switch (a)
            {
                case AnonymousFunctionExpressionSyntax lam:
                    {
                        var dt = sm.GetTypeInfo(lam).ConvertedType as INamedTypeSymbol;
                        return dt?.DelegateInvokeMethod == null ? null : TypeName(dt.DelegateInvokeMethod.ReturnType);
                    }
                case LocalFunctionStatementSyntax lf: return TypeName(sm.GetTypeInfo(lf.ReturnType).Type);
                case MethodDeclarationSyntax md: return TypeName(sm.GetTypeInfo(md.ReturnType).Type);
                case OperatorDeclarationSyntax od: return TypeName(sm.GetTypeInfo(od.ReturnType).Type);
                case ConversionOperatorDeclarationSyntax co: return TypeName(sm.GetTypeInfo(co.Type).Type);
                case AccessorDeclarationSyntax acc:
                    {
                        if (!acc.IsKind(SyntaxKind.GetAccessorDeclaration)) return "void";
                        var bp = acc.Parent.Parent as BasePropertyDeclarationSyntax;
                        return TypeName(sm.GetTypeInfo(bp.Type).Type);
                    }
                case PropertyDeclarationSyntax pd: return TypeName(sm.GetTypeInfo(pd.Type).Type);
                case IndexerDeclarationSyntax id: return TypeName(sm.GetTypeInfo(id.Type).Type);
                case ConstructorDeclarationSyntax: case DestructorDeclarationSyntax: return "void";
            }
        }
        return null;
    }

    const string Header = "// Stand-in for the CAD product's native engine (the host, not part of this project): plain\n// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).\n// Generated from the compiler's errors.\n";

    static void Emit()
    {
        var dir = Path.Combine(Root, "stubs/NativeEngine");
        Directory.CreateDirectory(dir);
        foreach (var f in Directory.GetFiles(dir, "*.g.cs")) File.Delete(f);
        var byFile = Model.Values.Where(t => t.Kind != "namespace" || true).GroupBy(t => FileFor(t));
        foreach (var grp in byFile)
        {
            var sb = new StringBuilder(Header);
            sb.Append("using System;\nusing System.Runtime.CompilerServices;\nusing System.Runtime.InteropServices;\n");
            foreach (var nsg in grp.GroupBy(t => t.Ns).OrderBy(x => x.Key))
            {
                var tops = nsg.Where(t => !t.Path.Contains('.') && t.Path != "").OrderBy(t => t.Path).ToList();
                if (tops.Count == 0 && nsg.All(t => t.Path == "")) { if (nsg.Key != "") sb.Append($"namespace {nsg.Key} {{ internal static class NamespaceMarker__ {{ }} }}\n"); continue; }
                string ind = nsg.Key == "" ? "" : "    ";
                if (nsg.Key != "") sb.Append($"namespace {nsg.Key}\n{{\n");
                foreach (var t in tops) EmitType(sb, t, ind);
                // nested types whose parent is not ours (hand-written) are skipped
                if (nsg.Key != "") sb.Append("}\n");
            }
            File.WriteAllText(Path.Combine(dir, grp.Key), sb.ToString());
        }
    }

    static string FileFor(TypeM t)
    {
        if (t.Kind == "module" || (t.Ns == "" && t.Path == "Module1")) return "Module1.g.cs";
        if (t.Ns == "") return (t.Path.Length > 0 && char.IsLower(t.Path[0]) ? "Short" : t.Path.StartsWith("ZcDb") ? "ZcDb" : t.Path.StartsWith("ZcGe") ? "ZcGe" : t.Path.StartsWith("ZcGi") ? "ZcGi" : "Other") + ".g.cs";
        return t.Ns.Replace("EvnoTec.ZaldeLix.", "").Replace("EvnoTec.ZaldeLix", "ZaldeLix") + ".g.cs";
    }

    static void EmitType(StringBuilder sb, TypeM t, string ind)
    {
        string name = t.Path.Split('.').Last();
        string gen = t.Arity == 0 ? "" : "<" + string.Join(", ", Enumerable.Range(0, t.Arity).Select(i => "T" + i)) + ">";
        string acc = t.Public ? "public" : "internal";
        var nested = Model.Values.Where(x => x.Ns == t.Ns && x.Path.StartsWith(t.Path + ".") && !x.Path.Substring(t.Path.Length + 1).Contains('.')).OrderBy(x => x.Path).ToList();
        if (t.Kind == "enum")
        {
            var mems = t.Members.Keys.ToList();
            var zero = mems.Where(m => m is "eOk" or "OK" or "kOk" or "Ok").ToList();
            int v = 1;
            var parts = zero.Select(z => z + " = 0").Concat(mems.Except(zero).Select(m => m + " = " + (v++)));
            sb.Append($"{ind}{acc} enum {name} {{ {string.Join(", ", parts)} }}\n");
            return;
        }
        string head;
        if (t.Kind == "module") head = $"{ind}internal unsafe partial class Module1";
        else if (t.Kind == "derivedinterop") head = $"{ind}public unsafe partial class {name} : global::EvnoTec.ZaldeLix.Runtime.Interop";
        else if (t.Kind == "partialclass") head = $"{ind}public unsafe partial class {name}";
        else if (t.Kind == "class") head = $"{ind}{acc} static unsafe partial class {name}{gen}";
        else head = $"{ind}[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] {acc} unsafe partial struct {name}{gen}";
        if (t.Members.Count == 0 && nested.Count == 0) { sb.Append(head + " { }\n"); return; }
        sb.Append(head + "\n" + ind + "{\n");
        foreach (var kv in t.Members.ToList()) { if (Overrides.TryGetValue(t.Path + "|" + kv.Key, out var ov)) t.Members[kv.Key] = ov; }
        foreach (var kv in t.Members) if (!Suppressed.Contains(t.Ns + "|" + t.Path + "|" + kv.Key)) sb.Append(ind + "    " + kv.Value + "\n");
        foreach (var n in nested) EmitType(sb, n, ind + "    ");
        sb.Append(ind + "}\n");
    }
}
