# Writes the "Left out" items of EvnoTec.ZaldeLix/EvnoTec.ZaldeLix.csproj and the README rows, by reason,
# from the files the generator found still failing (run.sh).
import re,collections,sys
root,work=sys.argv[1],sys.argv[2]
rows=[l.rstrip('\n').split('\t') for l in open(work+'/closure.txt') if l.strip()]
manual=[l.rstrip('\n').split('\t') for l in open(work+'/exclude.txt') if l.strip() and not l.startswith('#')]
groups=collections.OrderedDict()
PHRASES={'CS1061':'calls members nobody writes yet','CS0117':'calls members nobody writes yet','CS0103':'calls members nobody writes yet',
 'CS1501':'calls overloads or constructors nobody writes yet','CS7036':'calls overloads or constructors nobody writes yet','CS1729':'calls overloads or constructors nobody writes yet',
 'CS0104':'a name made ambiguous by two imported namespaces','CS0400':'names a global type nobody declares','CS0426':'names a nested type nobody declares',
 'CS0509':'derives from a sealed class','CS0266':'types that do not match what it calls','CS1503':'types that do not match what it calls','CS0029':'types that do not match what it calls',
 'CS0021':'indexes a class that has no indexer','CS0216':'an operator without its pair','CS0540':'implements an interface member the interface does not have',
 'CS0122':'uses members it cannot reach (protection level)','CS0138':'imports a class as a namespace','CS0121':'ambiguous calls'}
def add(reason,f): groups.setdefault(reason,[]).append(f)
for f,r in manual:
    add(r.startswith('repeat of class') and 'repeat of a class standing in several files; the most complete copy is the one built' or r.split(';')[0], f)
for f,why in rows:
    m=re.match(r'\[(\d+)\] \S+?\(\d+\): (CS\d+) (.*)',why)
    rnd,code,msg=int(m.group(1)),m.group(2),m.group(3)
    if rnd>0: add('uses classes of files left out',f); continue
    t=re.search(r"name '([^']+)' (could not be found|does not exist in the namespace)",msg)
    if code in('CS0579','CS8646','CS0111','CS0101','CS0102','CS0260') : add('a class standing in several files: repeats clash (duplicate members, attributes or missing partial)',f)
    elif code in('CS0246','CS0234') and t and t.group(1)=='Interop': add('calls native entry points through DatabaseServices.Interop, left undeclared: declaring it makes Interop ambiguous in files that import both namespaces',f)
    elif code in('CS0246','CS0234') and t: add('needs %s, which nobody writes yet'%t.group(1),f)
    elif 'NativeMethods' in msg or 'UnsafeNativeMethods' in msg: add('needs the glue class NativeMethods, which nobody writes yet',f)
    elif code in('CS0534','CS0535','CS0115'): add('abstract or interface members the class does not implement',f)
    else: add(PHRASES.get(code, 'does not compile (%s)'%code),f)
# merge small "needs X" groups
final=collections.OrderedDict()
small=[]
for r,fs in groups.items():
    if r.startswith('needs ') and len(fs)<4: small.append((r[6:].split(',')[0],fs))
    else: final[r]=fs
if small:
    final['needs managed types nobody writes yet ('+', '.join(sorted(set(x for x,_ in small)))+')']=[f for _,fs in small for f in fs]
order=sorted(final.items(), key=lambda kv:(kv[0]=='uses classes of files left out', -len(kv[1])))
lines=[]
for r,fs in order:
    lines.append('    <!-- %d: %s -->'%(len(fs),r))
    for f in sorted(fs): lines.append('    <Compile Remove="%s" />'%f.replace('/','\\'))
proj=open(root+'/EvnoTec.ZaldeLix/EvnoTec.ZaldeLix.csproj').read()
proj=re.sub(r'\n  <ItemGroup Label="Left out">.*?</ItemGroup>','',proj,flags=re.S)
block='\n  <ItemGroup Label="Left out">\n    <!-- First-commit files that do not compile yet, by reason (README lists them). -->\n'+'\n'.join(lines)+'\n  </ItemGroup>'
proj=proj.replace('\n</Project>',block+'\n</Project>')
open(root+'/EvnoTec.ZaldeLix/EvnoTec.ZaldeLix.csproj','w').write(proj)
md=[]
def compact(fs):
    by=collections.OrderedDict()
    for x in sorted(fs):
        x=x.replace('src/','',1) if x.startswith('src/') else x
        d,_,n=x.rpartition('/')
        by.setdefault(d,[]).append(n[:-3] if n.endswith('.cs') else n)
    return '; '.join(('%s/: '%d if d else 'src/: ')+', '.join(ns) for d,ns in by.items())
why=dict(manual)
for r,fs in order:
    if all(f in why for f in fs): md+=['| EvnoTec.ZaldeLix %s | %s |'%(compact([f]), why[f]) for f in sorted(fs)]
    else: md.append('| EvnoTec.ZaldeLix %s | %s (%d files) |'%(compact(fs), r, len(fs)))
open(work+'/readme_rows.md','w').write('\n'.join(md)+'\n')
print(sum(len(v) for v in final.values()), len(order))
for r,fs in order: print(len(fs), r)
