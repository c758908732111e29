// Stand-in for the SimpleJSON library: buyButton and androidCheckLicences only say "using SimpleJSON;"
// and call nothing of it, so the namespace alone is here. A namespace with no type is not seen from
// another assembly, so src/Game.csproj compiles this file itself.
namespace SimpleJSON {
}
