#!/usr/bin/env bash
# Regenerates the stand-in of the native engine (stubs/NativeEngine/*.g.cs) from the compiler's errors
# over EvnoTec.ZaldeLix and EvnoTec.ZaldeLix.Publishing, then the list of EvnoTec.ZaldeLix files that still fail (the "Left out" items of
# EvnoTec.ZaldeLix/EvnoTec.ZaldeLix.csproj) and the README rows for them (printed at the end).
# exclude.txt: files left out by hand, with their reason after a tab.
set -eu
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../../.." && pwd)"
work="$(mktemp -d)"
cp "$here/Generate.cs" "$work/Program.cs"
cp "$here/exclude.txt" "$work/exclude.txt"
cat > "$work/gen.csproj" <<'PROJ'
<Project Sdk="Microsoft.NET.Sdk">
  <PropertyGroup><OutputType>Exe</OutputType><TargetFramework>net10.0</TargetFramework><ImplicitUsings>enable</ImplicitUsings></PropertyGroup>
  <ItemGroup><PackageReference Include="Microsoft.CodeAnalysis.CSharp" Version="4.14.0" /></ItemGroup>
</Project>
PROJ
dotnet build "$work/gen.csproj" -nologo -v q -o "$work/out" >/dev/null
dotnet "$work/out/gen.dll" "$root" "$work" 16
dotnet "$work/out/gen.dll" "$root" "$work" 0 closure
python3 "$here/leftout.py" "$root" "$work"
echo "README rows: $work/readme_rows.md"
