# Makes CYMETRA_defaultMonitor.bin, the monitoring frames the offline stub (Torvalix33xxComStub)
# replays after MON_LIVE=ENABLED: 400 made-up frames of plausible values in the layout the
# MonitoringSet* decoders read (8 hex counter + 380 payload bytes as hex + ";"). Not device data.
import struct, random, math
random.seed(3300)
F = {0:(5.0,0.02),4:(850,5),8:(12.0,0.05),12:(420,3),16:(38.5,0.3),20:(45.2,0.2),24:(36.1,0.3),28:(37.4,0.3),
     32:(12.0,0.03),36:(310,4),40:(24.1,0.05),44:(1.2,0.02),48:(0.0,0.0),52:(0.0,0.0),56:(12.0,0.02),60:(2.3,0.03),64:(13.2,0.02),
     74:(5.0,0.02),78:(35,0.5),82:(2.1,0.05),164:(6.5,0.05),168:(42,0.5),184:(75.0,0.01),188:(75.0,0.0),
     210:(2.1e-12,2e-13),214:(8.5e-13,5e-14),218:(3.2e-12,3e-13),222:(1.5e-11,1e-12),
     230:(0.12,0.01),234:(0.5,0.02),238:(0.05,0.01),242:(0.01,0.005),246:(0.012,0.005),250:(55,1),254:(57,1),
     264:(120000,500),268:(2500,50),272:(25.0,0.01),360:(1.8,0.02)}
U16 = {86:(1200,0),198:(9,0),200:(0,0),202:(0,0),204:(0,0),206:(0,0),208:(3500,20),226:(0,0),
       348:(512,4),350:(300,4),352:(2048,10),364:(100,2),366:(200,2),368:(300,2),370:(400,2),372:(500,2),374:(600,2),376:(0,0),378:(0,0)}
U24 = dict((276+3*i,(800000+i*1000,2000)) for i in range(16))
U24.update(dict((336+3*i,(400000+i*500,1000)) for i in range(4)))
S24 = dict((324+3*i,(1000*(i+1),300)) for i in range(4))
lines=[]
for n in range(400):
    b = bytearray(380)
    for k,(v,a) in F.items(): b[k:k+4] = struct.pack('>f', v + a*math.sin(n/20.0+k) + random.uniform(-a,a)*0.2)
    for k,(v,a) in U16.items(): b[k:k+2] = struct.pack('>H', int(v + random.uniform(-a,a)) & 0xFFFF)
    for k,(v,a) in U24.items(): b[k:k+3] = struct.pack('>I', int(v + random.uniform(-a,a)) & 0xFFFFFF)[1:]
    for k,(v,a) in S24.items(): b[k:k+3] = struct.pack('>i', int(v + random.uniform(-a,a)))[1:]
    b[376:378] = struct.pack('>H', 0); b[378:380] = struct.pack('>H', n & 0xFFFF)
    b[226:228] = struct.pack('>H', n & 0xFFFF)
    lines.append('%08X' % (n+1) + b.hex().upper() + ';')
assert all(len(l)==769 for l in lines)
open('CYMETRA_defaultMonitor.bin','w').write('\r\n'.join(lines)+'\r\n')
